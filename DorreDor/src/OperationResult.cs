 
/*
 * Carries the outcome of an operation: a success flag, an optional message, up to five untyped
 * payload slots and an integer error code. The constructors chain, with each one calling a shorter
 * overload and then setting one more field, so every overload ends up running the status-only
 * constructor first. Payload slots are filled in order, starting from AppendData. Any slot or
 * message that is not passed stays null.
 */
namespace DorreDor
{
    public class OperationResult
    {
        /// <summary>
        /// 操作结果
        /// </summary>
        public bool Status { get; set; }
 
        /// <summary>
        /// 操作结果信息
        /// </summary>
        public string Message { get; set; }
        public OperationResult(bool status)
        {
            this.Status = status;
        }
 
        public OperationResult(bool status, string message)
            : this(status)
        {
            this.Message = message;
        }
 
        /// <summary>
        /// Example: new OperationResult(true, "ok", x) sets Status, then Message, then AppendData
        /// to x, while AppendData1 through AppendData4 stay null.
        /// </summary>
        public OperationResult(bool status, string message,object appendData):this(status,message)
        {
            this.AppendData = appendData;
        }
        public OperationResult(bool status, string message, object appendData,object appendData1) : this(status, message, appendData)
        {
            this.AppendData1 = appendData1;
        }
        /// <summary>
        /// A call with a bool and a string picks the message overload instead of this one, because
        /// string is a closer match than object, so a lone string argument goes into Message and
        /// not AppendData.
        /// </summary>
        public OperationResult(bool status, object appendData) : this(status)
        {
            this.AppendData = appendData;
        }
        public OperationResult(bool status, object appendData, object appendData1) : this(status, appendData)
        {
            this.AppendData1 = appendData1;
        }
 
          public OperationResult(bool status, object appendData,object appendData1,object appendData2): this(status,appendData,appendData1)
        {
            this.AppendData2 = appendData2;
        }
 
        public OperationResult(bool status, object appendData, object appendData1, object appendData2,object appendData3): this(status,appendData,appendData1,appendData2)
        {
            this.AppendData3 = appendData3;
        }
        /// <summary>
        /// This overload takes all five payloads but no message, and it runs each shorter payload
        /// overload in turn.
        /// </summary>
        public OperationResult(bool status, object appendData, object appendData1, object appendData2, object appendData3,object appendData4): this(status,appendData,appendData1,appendData2,appendData3)
        {
            this.AppendData4 = appendData4;
        }
        private object appendData;
        /// <summary>
        /// 附加数据
        /// </summary>
        public object AppendData { get { return appendData; } set { appendData = value; } }
 
        private object appendData1;
        /// <summary>
        /// 附加数据1
        /// </summary>
        public object AppendData1 { get { return appendData1; } set { appendData1 = value; } }
 
        private object appendData2;
        /// <summary>
        /// 附加数据2
        /// </summary>
        public object AppendData2 { get { return appendData2; } set { appendData2 = value; } }
 
        private object appendData3;
        /// <summary>
        /// 附加数据3
        /// </summary>
        public object AppendData3 { get { return appendData3; } set { appendData3 = value; } }
 
 
        private object appendData4;
        /// <summary>
        /// 附加数据4
        /// </summary>
        public object AppendData4 { get { return appendData4; } set { appendData4 = value; } }
 
        /// <summary>
        /// No constructor sets this, so it stays 0 unless it is assigned after construction.
        /// </summary>
        private int errorCode;
        /// <summary>
        /// 错误码
        /// </summary>
        public int ErrorCode { get { return errorCode; } set { errorCode = value; } }
 
 
    }
}
