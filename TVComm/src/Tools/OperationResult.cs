/*
 * Carries an operation's outcome: a Status flag, an optional Message, up to five untyped payloads
 * and an ErrorCode. The constructor overloads chain to one another, so Status is always set first,
 * then Message or the payload slots in order.
 */
namespace TVComm.Tools
{
    public class OperationResult
    {
        public bool Status { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Message and the payload slots stay null, and ErrorCode stays 0, unless set later.
        /// </summary>
        public OperationResult(bool status)
        {
            this.Status = status;
        }

        public OperationResult(bool status, string message)
        :this(status)
        {
            this.Message = message;
        }

        public OperationResult(bool status,string message,object appendData)
        : this(status,message)
        {
            this.AppendData = appendData;
        }

        public OperationResult(bool status, string message, object appendData,object appendData1)
            : this(status, message, appendData)
        {
            this.AppendData1 = appendData1;
        }

        /// <summary>
        /// The overload is chosen by static type. (true, "text") binds to the string overload and
        /// sets Message, while (false, -1) boxes -1 into AppendData.
        /// </summary>
        public OperationResult(bool status, object appendData)
            : this(status) {
            this.AppendData = appendData;
        }

        public OperationResult(bool status, object appendData, object appendData1)
            : this(status, appendData)
        {
            this.AppendData1 = appendData1;
        }

        public OperationResult(bool status, object appendData, object appendData1,object appendData2)
            : this(status,appendData, appendData1)
        {
            this.AppendData2 = appendData2;
        }

        public OperationResult(bool status, object appendData, object appendData1, object appendData2, object appendData3)
            : this(status, appendData, appendData1, appendData2)
        {
            this.AppendData3 = appendData3;
        }

        public OperationResult(bool status, object appendData, object appendData1, object appendData2, object appendData3, object appendData4)
            : this(status, appendData, appendData1, appendData2, appendData3)
        {
            this.AppendData4 = appendData4;
        }
      

        /// <summary>
        /// Callers must cast the payload back to its stored type, e.g. (int)result.AppendData for a
        /// device handle from OpenNetwork.
        /// </summary>
        public object AppendData { get; set; }

        public object AppendData1 { get; set; }
         public object AppendData2 { get; set; }
        public object AppendData3 { get; set; }
        public object AppendData4 { get; set; }

        /// <summary>
        /// 错误编码，正确则为0
        /// </summary>
        public int ErrorCode { get; set; }
    }
}
