namespace Valvario.DataContract.FileData
{
    //#1.数据正常  2.数据过期  3.高报数据 4.中高报数据 5.低报数据  6.超限数据
    public enum PointValueState : int
    {
        /// <summary>
        /// Stored as a single byte in rows and as 3 bits in packed form, so values above 7 do not
        /// survive packing.
        /// </summary>
        NoInit,
        OK,
        Lapse,
        HighAlarm,
        BosomAlarm,
        LowAlarm,
        Exceed
    }

}
