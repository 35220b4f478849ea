/*
 * A find-and-replace dialog for point names in the owner window's current design, which it handles
 * only when that design is an A_DesignPalette. Every button handler first compares the owner's
 * current design with the cached palette; on a change it caches the new one and clears inputText,
 * so a search restarts on the new design. Find runs a new search when the text differs from the
 * last one and steps to the next match otherwise. Other buttons replace one or all names, or
 * import a tab-separated name mapping file and apply it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Valvario.Window.Controls.Window
{
    public partial class replacePointNameWindow : System.Windows.Window
    {
        A_DesignPalette desigonpalette = null;
        /// <summary>
        /// The text last passed to FindPointnameControl; comparing against it decides between a new
        /// search and FindNext.
        /// </summary>
        String inputText = string.Empty;

        public replacePointNameWindow()
        {
            InitializeComponent();
        }
        private void SelectOK_Click(object sender, RoutedEventArgs e)
        {
            // Owner must implement IValvarioWindow, or the cast throws. A current design that is
            // not an A_DesignPalette leaves the field null, and the button then does nothing.
            if (!(((IValvarioWindow)Owner).GetCurrentlyDesign == desigonpalette))
            {
                inputText = string.Empty;
                desigonpalette = ((IValvarioWindow)Owner).GetCurrentlyDesign as A_DesignPalette;
            }
            if (desigonpalette != null)
            {
                // The entered text is added to the combo box history only once, so repeated
                // searches do not create duplicates.
                if (FindText.Items.IndexOf(FindText.Text) == -1)
                {
                    FindText.Items.Add(FindText.Text);
                }
                if (inputText != FindText.Text)
                {
                    inputText = FindText.Text; if (!desigonpalette.FindPointnameControl(FindText.Text))
                    {
                        MessageBox.Show("没有查找到对应的条件", "查找", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
                else
                {
                    // The same text as last time, so the search continues from the current match
                    // instead of starting over.
                    desigonpalette.FindNext();
                }

            }

        }

        private void SelectExit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {

            if (!(((IValvarioWindow)Owner).GetCurrentlyDesign == desigonpalette))
            {
                inputText = string.Empty;
                desigonpalette = ((IValvarioWindow)Owner).GetCurrentlyDesign as A_DesignPalette;
            }
            if (desigonpalette != null)
            {
                // The WinForms dialog is used here, so the project needs a reference to
                // System.Windows.Forms.
                System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                ofd.Filter = "文本文件|*.txt";
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    String[] strs = System.IO.File.ReadAllLines(ofd.FileName);
                    Dictionary<string, string> names = new Dictionary<string, string>();
                    foreach (var item in strs)
                    {
                        String[] ss = item.Split('\t');
                        // Only lines that split into exactly two parts are used; a line like
                        // "a\tb\tc", or a line with no tab, is skipped.
                        if (ss.Length == 2)
                        {
                            // A source name that repeats after trimming keeps its last mapping.
                            names[ss[0].Trim()] = ss[1].Trim();
                        }
                    }
                    // The mapping is applied even when no line qualified, in which case the
                    // dictionary is empty.
                    desigonpalette.ReplacePointMaping(names);
                    MessageBox.Show("导入映射表成功，所有点已做映射操作!", "映射", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }

        private void buttonReplace_Click(object sender, RoutedEventArgs e)
        {
            if (!(((IValvarioWindow)Owner).GetCurrentlyDesign == desigonpalette))
            {
                inputText = string.Empty;
                desigonpalette = ((IValvarioWindow)Owner).GetCurrentlyDesign as A_DesignPalette;
            }
            if (desigonpalette != null)
            {
                // Unlike Find, this does not touch inputText, so a later Find with the same text
                // still calls FindNext.
                desigonpalette.ReplacePointName(FindText.Text, replaceValue.Text);
                
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (!(((IValvarioWindow)Owner).GetCurrentlyDesign == desigonpalette))
            {
                inputText = string.Empty;
                desigonpalette = ((IValvarioWindow)Owner).GetCurrentlyDesign as A_DesignPalette;
            }
            if (desigonpalette != null)
            {
                desigonpalette.ReplaceAllPointName(FindText.Text, replaceValue.Text);
                MessageBox.Show("全部替换成功!", "替换", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
