/*
 * Carries one outgoing message through sending. The constructor copies in the campaign, subscriber
 * and series GUIDs, the subscriber reader, the counters and the MailMessage. After that, every
 * value is read-only except Canceled. The recipient address is copied out of the reader's
 * "Subs_Email" field at construction, so it comes from whatever row the reader is on at that
 * moment. SendingTime is the local time at which the object was created.
 */
namespace TalsaNix
{
    /// <summary>
    /// Represents item for Sent Messages.
    /// </summary>
    public class C_SentMessage
    {
        private System.Guid _seriesGuid = System.Guid.Empty;
        private System.Guid _campaignGuid = System.Guid.Empty;
        private System.Guid _subscriberGuid = System.Guid.Empty;
        /// <summary>
        /// Set by the field initializer when the object is constructed, and no member assigns it
        /// later, so it always holds the creation time in local time.
        /// </summary>
        private System.DateTime _sendingTime = System.DateTime.Now;

        private string _emailTo;
        private System.Data.Common.DbDataReader _dataRowSubscriber;
        private int _recordCount;
        private int _recordPosition;
        private int _maxMessageCount;
        private SentTypeEnum _sentType;
        private bool _canceled;
        private System.Net.Mail.MailMessage _mailMessage;

        public C_SentMessage(
            System.Guid campaignGuid, 
            System.Guid subscriberGuid, 
            System.Guid seriesGuid, 
            System.Data.Common.DbDataReader dataRowSubscriber, 
            SentTypeEnum sentType, 
            int recordCount, 
            int recordPosition, 
            int messageCount, 
            System.Net.Mail.MailMessage mailMessage,
            bool canceled)
        {
            _sentType = sentType;
            _campaignGuid = campaignGuid;
            _subscriberGuid = subscriberGuid;
            _dataRowSubscriber = dataRowSubscriber;
            _seriesGuid = seriesGuid;
            // Read once here, so later moves of the reader to other rows leave EmailTo unchanged.
            _emailTo = Global_FunLib.GetFieldValueString(dataRowSubscriber, "Subs_Email");
            _recordCount = recordCount;
            _recordPosition = recordPosition;
            // The messageCount argument is exposed as MaxMessageCount.
            _maxMessageCount = messageCount;
            _mailMessage = mailMessage;
            _canceled = canceled;
        }

        /// <summary>
        /// The only settable member, so a holder of this object can mark it canceled after
        /// construction.
        /// </summary>
        public bool Canceled
        {
            get { return _canceled; }
            set { _canceled = value; }
        }

        public System.Net.Mail.MailMessage MailMessage
        {
            get { return _mailMessage; }
        }
        public SentTypeEnum SentType
        {
            get { return _sentType; }
        }
        public System.DateTime SendingTime
        {
            get { return _sendingTime; }
        }
        public System.Guid SeriesGuid
        {
            get { return _seriesGuid; }
        }
        public System.Guid CampaignGuid
        {
            get { return _campaignGuid; }
        }
        public System.Guid SubscriberGuid
        {
            get { return _subscriberGuid; }
        }
        public string EmailTo
        {
            get { return _emailTo; }
        }
        public int RecordCount
        {
            get { return _recordCount; }
        }
        public int RecordPosition
        {
            get { return _recordPosition; }
        }
        public int MaxMessageCount
        {
            get { return _maxMessageCount; }
        }

        #region enum SentTypeEnum
        /// <summary>
        /// Represents type of sending.
        /// </summary>
        public enum SentTypeEnum
        {
            /// <summary>
            /// Test campaign
            /// </summary>
            Test = 0,
            /// <summary>
            /// Final campaign
            /// </summary>
            Final = 1
        }
        #endregion
    }
}
