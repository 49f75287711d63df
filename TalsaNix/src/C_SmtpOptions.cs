/*
 * Holds SMTP connection and sending options as a designer component and converts them to and from
 * text. Host, Port, Timeout, the credentials and the authentication and SSL settings raise
 * PropertyChanged when set; the other properties only store their value. The handler list is
 * updated without locks. ToXmlString wraps ToString's attribute list in a one-row DATASET element,
 * which LoadFromXml reads back through a DataSet after resetting part of the options. The
 * ThreadsCount, GroupSize and GroupInterval getters clamp out-of-range stored values and write the
 * clamped value back into the field.
 */
using System;
using System.Collections.Generic;

namespace TalsaNix
{
    /// <summary>
    /// Represents options for SMTP connection.
    /// </summary>
    public class C_SmtpOptions : System.ComponentModel.Component, System.ComponentModel.INotifyPropertyChanged
    {
        #region .variables..
        string _host;
        string _domain;
        /// <summary>
        /// Defaults to 25, the standard SMTP port; Reset restores the same value.
        /// </summary>
        int _port = 25;
        bool _requireAuthentication;
        string _userName;
        string _password;
        bool _enableSsl;
        /// <summary>
        /// Reset restores this same default.
        /// </summary>
        int _timeout = 100000;
        /// <summary>
        /// Starts at 0; Reset does not touch it.
        /// </summary>
        int _messageSendInterval;
        /// <summary>
        /// Defaults to true, but LoadFromXml sets it to true only when the stored text reads "true"
        /// in any letter case.
        /// </summary>
        bool _asynchronously = true;
        /// <summary>
        /// Must come out as at least 1: the getter replaces 0 or a negative value with 1.
        /// </summary>
        int _threadsCount = 1;
        /// <summary>
        /// Default authentication name, which Reset restores.
        /// </summary>
        string _authenticationType = "Basic";
        string _emailFrom;
        string _nameFrom;
        /// <summary>
        /// Defaults to 1 and, like ThreadsCount, is never returned below 1.
        /// </summary>
        int _groupSize = 1;
        /// <summary>
        /// Defaults to 0 and is never returned below 0.
        /// </summary>
        int _groupInterval = 0;
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        System.ComponentModel.IContainer components;
        #endregion

        #region .constructors..
        /// <summary>
        /// Initializes a new C_SmtpOptions
        /// </summary>
        public C_SmtpOptions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new C_SmtpOptions
        /// </summary>
        /// <param name="container">IContainer in which to place the component.</param>
        public C_SmtpOptions(System.ComponentModel.IContainer container)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            container.Add(this);
            // Adding to the container first lets that container dispose this component along with
            // its other members; InitializeComponent then creates the private components
            // container.
            InitializeComponent();
        }
        #endregion

        #region .properties..

        #region Host

        /// <summary>
        /// Bindable two-way so a bound control both reads and writes Host; Browsable shows it in a
        /// property grid.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes, System.ComponentModel.BindingDirection.TwoWay)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        public string Host
        {
            get { return _host; }
            set
            {
                _host = value;
                // Raised on every set, even when the new value equals the old one, and only after
                // the field is written, so handlers read the new value.
                OnPropertyChanged("Host");
            }
        }

        #endregion

        #region Domain

        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes, System.ComponentModel.BindingDirection.TwoWay)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public string Domain
        {
            get { return _domain; }
            // Only stores the value. Domain, EmailFrom, NameFrom, Asynchronously,
            // MessageSendInterval, ThreadsCount, GroupSize and GroupInterval raise no
            // PropertyChanged.
            set { _domain = value; }
        }

        #endregion

        #region EmailFrom

        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes, System.ComponentModel.BindingDirection.TwoWay)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public string EmailFrom
        {
            get { return _emailFrom; }
            set { _emailFrom = value; }
        }

        #endregion

        #region NameFrom

        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes, System.ComponentModel.BindingDirection.TwoWay)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public string NameFrom
        {
            get { return _nameFrom; }
            set { _nameFrom = value; }
        }

        #endregion

        #region Port


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(true)]
        public int Port
        {
            get { return _port; }
            set
            {
                _port = value;
                OnPropertyChanged("Port");
            }
        }

        #endregion

        #region Asynchronously


        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool Asynchronously
        {
            get { return _asynchronously; }
            set { _asynchronously = value; }
        }

        #endregion

        #region ThreadsCount
        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public int ThreadsCount
        {
            get 
            {
                // Normalizes on read and stores the result. For example, after ThreadsCount = -3
                // the getter returns 1 and the field then holds 1.
                if (_threadsCount <= 0)
                    _threadsCount = 1;

                return _threadsCount; 
            }
            set { _threadsCount = value; }
        }
        #endregion

        #region MessageSendInterval


        /// <summary>
        /// Gets or sets  Send interval (Prodleva mezi kazdym odeslanym emailem).
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(true)]
        public int MessageSendInterval
        {
            get { return _messageSendInterval; }
            set { _messageSendInterval = value; }
        }

        #endregion

        #region RequireAuthentication


        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public bool RequireAuthentication
        {
            get { return _requireAuthentication; }
            set
            {
                _requireAuthentication = value;
                OnPropertyChanged("RequireAuthentication");
            }
        }

        #endregion

        #region UserName
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(true)]
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        #endregion

        #region Password

        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                OnPropertyChanged("Password");
            }
        }

        #endregion

        #region EnableSsl


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(true)]
        public bool EnableSsl
        {
            get { return _enableSsl; }
            set
            {
                _enableSsl = value;
                OnPropertyChanged("EnableSsl");
            }
        }

        #endregion

        #region Timeout


        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public int Timeout
        {
            get { return _timeout; }
            set
            {
                _timeout = value;
                OnPropertyChanged("Timeout");
            }
        }

        #endregion

        #region AuthenticationType

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(true)]
        public string AuthenticationType
        {
            get { return _authenticationType; }
            set
            {
                _authenticationType = value;
                OnPropertyChanged("AuthenticationType");
            }
        }
        #endregion

        #region GroupSize


        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Browsable(true)]
        public int GroupSize
        {
            get { 

                // Same rule as ThreadsCount: a size of 0 or less becomes 1 on read, and the field
                // keeps that 1.
                if (_groupSize <= 0)
                    _groupSize = 1;

                return _groupSize; }
            set { _groupSize = value; }
        }

        #endregion

        #region GroupInterval

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(true)]
        public int GroupInterval
        {
            get
            {
                // Negative intervals are raised to 0 on read, e.g. -500 becomes 0; 0 and positive
                // values pass through unchanged.
                if (_groupInterval < 0)
                    _groupInterval = 0;

                return _groupInterval;
            }
            set { _groupInterval = value; }
        }

        #endregion

        #endregion

        #region .methods..

        #region ToXmlString
        /// <summary>
        /// Gets XML string represents current SMTP options.
        /// </summary>
        /// <returns>XML string represents current SMTP options.</returns>
        public string ToXmlString()
        {
            // A space separates the attributes here, giving e.g. <DATASET><ROW Host="mail"
            // Port="25" ... /></DATASET>. That is the one-table, one-row shape LoadFromXml
            // accepts.
            string result = "<DATASET><ROW ";
            string separator = " ";

            result += ToString(separator);

            result += " /></DATASET>";

            return result;
        }
        #endregion

        #region ToString
        /// <summary>
        /// Gets a string that represents the current object.
        /// </summary>
        /// <returns>String for storing in ini file for example.</returns>
        public override string ToString()
        {
            // Semicolons separate the pairs in this form, e.g. Host="mail";Port="25";..., and a
            // separator also follows the last pair.
            return ToString(";");
        }


        /// <summary>
        /// Gets a string that represents the current object.
        /// </summary>
        /// <returns>String for storing in ini file for example.</returns>
        
        public string ToString(string separator)
        {
            // Starts null; appending a string to null yields that string, so the first append
            // needs no special case.
            string result = null;

            // String options that are null are left out entirely, while the numbers and flags are
            // always written. An omitted attribute becomes a missing column when the XML is read
            // back.
            if (_host != null)
                result += "Host=\"" + System.Web.HttpUtility.HtmlEncode(_host) + "\"" + separator;
            result += "Port=\"" + _port.ToString() + "\"" + separator;
            // bool.ToString writes "True" or "False"; LoadFromXml compares in lower case, so
            // either spelling reads back.
            result += "RequireAuthentication=\"" + _requireAuthentication.ToString() + "\"" + separator;

            if (_userName != null)
                result += "UserName=\"" + System.Web.HttpUtility.HtmlEncode(_userName) + "\"" + separator;

            if (_domain != null)
                result += "Domain=\"" + System.Web.HttpUtility.HtmlEncode(_domain) + "\"" + separator;

            if (_password != null)
                result += "Password=\"" + System.Web.HttpUtility.HtmlEncode(_password) + "\"" + separator;

            result += "EnableSsl=\"" + _enableSsl.ToString() + "\"" + separator;

            result += "Timeout=\"" + _timeout.ToString() + "\"" + separator;

            result += "MessageSendInterval=\"" + _messageSendInterval.ToString() + "\"" + separator;

            result += "Asynchronously=\"" + _asynchronously.ToString() + "\"" + separator;

            // The raw fields are written here, not the clamping getters. A ThreadsCount set to 0
            // is written as "0" unless the getter has been read since.
            result += "ThreadsCount=\"" + _threadsCount.ToString() + "\"" + separator;

            result += "GroupSize=\"" + _groupSize.ToString() + "\"" + separator;

            result += "GroupInterval=\"" + _groupInterval.ToString() + "\"" + separator;            
            
            if (_authenticationType != null)
                result += "AuthenticationType=\"" + System.Web.HttpUtility.HtmlEncode(_authenticationType) + "\"" + separator;

            if (_emailFrom != null)
                result += "EmailFrom=\"" + System.Web.HttpUtility.HtmlEncode(_emailFrom) + "\"" + separator;

            if (_nameFrom != null)
                result += "NameFrom=\"" + System.Web.HttpUtility.HtmlEncode(_nameFrom) + "\"" + separator;

            return result;
        }
        #endregion

        #region Reset
        /// <summary>
        /// Set all options value to default
        /// </summary>
        public void Reset()
        {
            // Uses the setters, so eight of these ten assignments raise PropertyChanged; EmailFrom
            // and NameFrom do not. Domain, Asynchronously, MessageSendInterval, ThreadsCount,
            // GroupSize and GroupInterval are not touched and keep their current values.
            Host = null;
            Port = 25;
            RequireAuthentication = false;
            UserName = null;
            Password = null;
            EnableSsl = false;
            Timeout = 100000;
            AuthenticationType = "Basic";
            EmailFrom = null;
            NameFrom = null;
        }
        #endregion

        #region LoadFromXml
        /// <summary>
        /// Loads options from XML data.
        /// </summary>
        /// <param name="source">Source XML data</param>
        public void LoadFromXml(string source)
        {
            // Any exception in this block is swallowed. Assignments made before it stay, later
            // ones are skipped, and the caller gets no signal.
            try
            {
                // Runs before parsing, so the values Reset covers stay at their defaults if the
                // XML fails to parse or does not hold exactly one row.
                Reset();

                System.IO.StringReader stringReader = new System.IO.StringReader(source);
                System.Data.DataSet dataSet = new System.Data.DataSet();
                System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                // DTDs are prohibited and no resolver is set. A document with a DOCTYPE throws,
                // ending the load silently, and no external entity is fetched.
                readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                dataSet.ReadXml(System.Xml.XmlReader.Create(stringReader, readerSettings));
                if (dataSet != null)
                {
                    // Requires exactly one table with exactly one row. ToXmlString's single ROW
                    // element under DATASET reads back in that shape.
                    if (dataSet.Tables.Count == 1 && dataSet.Tables[0].Rows.Count == 1)
                    {
                        System.Data.DataRow dataRow = dataSet.Tables[0].Rows[0];

                        Host = C_Functions.GetFieldValueString(dataRow, "Host");
                        Domain = C_Functions.GetFieldValueString(dataRow, "Domain");
                        Port = C_Functions.GetFieldValueInteger(dataRow, "Port");
                        // True only for the text "true" in any case; any other text, such as "1"
                        // or "yes", gives false.
                        RequireAuthentication = C_Functions.GetFieldValueString(dataRow, "RequireAuthentication").ToLower() == bool.TrueString.ToLower();
                        UserName = C_Functions.GetFieldValueString(dataRow, "UserName");
                        Password = C_Functions.GetFieldValueString(dataRow, "Password");
                        EnableSsl = C_Functions.GetFieldValueString(dataRow, "EnableSsl").ToLower() == bool.TrueString.ToLower();
                        Timeout = C_Functions.GetFieldValueInteger(dataRow, "Timeout");

                        AuthenticationType = C_Functions.GetFieldValueString(dataRow, "AuthenticationType");
                        Asynchronously = C_Functions.GetFieldValueString(dataRow, "Asynchronously").ToLower() == bool.TrueString.ToLower();
                        MessageSendInterval = C_Functions.GetFieldValueInteger(dataRow, "MessageSendInterval");
                        // Goes through the setter, which stores the number unchanged; a 0 or
                        // negative count is only turned into 1 when the getter is read.
                        ThreadsCount = C_Functions.GetFieldValueInteger(dataRow, "ThreadsCount");
                        EmailFrom = C_Functions.GetFieldValueString(dataRow, "EmailFrom");
                        NameFrom = C_Functions.GetFieldValueString(dataRow, "NameFrom");
                        GroupSize = C_Functions.GetFieldValueInteger(dataRow, "GroupSize");
                        GroupInterval = C_Functions.GetFieldValueInteger(dataRow, "GroupInterval");
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region Events
        /// <summary>
        /// Backing delegate for PropertyChanged, updated only through the add and remove accessors
        /// below.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free add: take a snapshot of the delegate, build a combined one, and
                // publish it with CompareExchange only if the field still holds the snapshot. If
                // another thread changed it meanwhile, CompareExchange returns the newer delegate
                // and the loop retries with it, so no concurrent subscription is lost.
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
            remove
            {
                // Same retry loop with Delegate.Remove; removing a handler that is not subscribed
                // leaves the list as it was.
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler3 = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that recieved a new value.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local first, so a handler removed on another thread between the null
            // check and the call cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChangedEvent;
            if (handler != null)
            {
                System.ComponentModel.PropertyChangedEventArgs e = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
                // Handlers run synchronously on the thread that set the property.
                handler(this, e);
            }
        }
        #endregion

        #region IDisposable..
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on a Dispose call with disposing true, not
            // on the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region .Component designer generated code..
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
