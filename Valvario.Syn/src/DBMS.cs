using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;
using Valvario.Common.ConfigWork;
using System.Data.OracleClient;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.Syn
{
    /// <summary>
    /// DBMS专门负责DDM-Oracle与Apace.RTDBS的连接处理细节
    /// </summary>
    public class DBMS : AccessValvarioRTDBS, ISynchroContract
    {
        /// <summary>
        /// Typed view of the data-source context, set once in the constructor.
        /// </summary>
        private DDMConfig.OnlydataSource _onlydatasource = null;
        public DBMS(BaseElement context)
            : base(context)
        {
            // The cast throws InvalidCastException if the context is not an OnlydataSource
            // element.
            _onlydatasource = (DDMConfig.OnlydataSource)context;
        }
        #region 解决方案中的类的配置

        /// <summary>
        /// The rule entries of the item's synchroRule.
        /// </summary>
        protected override BaseElement[] rules { get { return _onlydatasource.synchroRule.Items.ToArray(); } }

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // This method hides the base Dispose; a call through a BaseSynchro reference runs the
            // base one, and both end in Stop.
            Stop();
        }

        public override void Start()
        {
            OnSynchro += WriteTable;
            base.Start();
        }

        protected override List<McbData> GetSynchroData()
        {
            return GetRulesData();
        }

        /// <summary>
        /// Inserts one row per point into tableName through the ADO.NET provider providerName names
        /// (DbProviderFactories, registered in the app.config): columns and McbData fields from the
        /// dataFormat pairs {Field=>Column},..., the values as parameters; unless IsAppend is "true"
        /// the table's rows are deleted first (the table holds the latest values), in one transaction
        /// of its own (not the ambient one Mono's WCF client leaves on the thread).
        /// </summary>
        private void WriteTable(object sender, SynchroEventArgs e)
        {
            using (new TransactionScope(TransactionScopeOption.Suppress))
                WriteRows(e.DataBody);
        }

        private void WriteRows(List<McbData> data)
        {
            Match[] map = Regex.Matches(_onlydatasource.dataFormat.Text, @"\{(?<Source>(\w+\.)*\w+)=\>(?<Target>(\w+\.)*\w+)\}").Cast<Match>().ToArray();
            using (DbConnection connection = DbProviderFactories.GetFactory(_onlydatasource.providerName).CreateConnection())
            {
                connection.ConnectionString = _onlydatasource.connectionString;
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    DbCommand command = connection.CreateCommand();
                    command.Transaction = transaction;
                    if (_onlydatasource.IsAppend.ToLower() != "true")
                    {
                        command.CommandText = "DELETE FROM " + _onlydatasource.tableName;
                        command.ExecuteNonQuery();
                    }
                    command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", _onlydatasource.tableName,
                        string.Join(",", map.Select(m => m.Groups["Target"].Value)), string.Join(",", map.Select((m, i) => "@p" + i)));
                    foreach (McbData d in data)
                    {
                        command.Parameters.Clear();
                        for (int i = 0; i < map.Length; i++)
                        {
                            DbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = "@p" + i;
                            parameter.Value = Field(map[i].Groups["Source"].Value).GetValue(d, null);
                            command.Parameters.Add(parameter);
                        }
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// 停止DBMS服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
