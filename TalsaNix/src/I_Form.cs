using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalsaNix
{
    /// <summary>
    /// The screens that I_FormUtils.CreateForm builds.
    /// </summary>
    public enum formTypeIndex
    {
        None, Noname, About,
        Campaign, CampaignEdit, CampaignGroup, CampaignGroupEdit, CampaignAdrPrev, CampaignRunning, CampaignStart, CampaignMoveGroup,
        AddressList, AddressListEdit, Address, AddressEdit, AddressReturned, AddressMassChange,
        Setting, ScriptSetting, Statistics, User, UserEdit, PasswordChange,
        Import, BlockList, BlockListEdit, BackUp, SettingPOP3IMAP, Export,
        EmailReader, EmailReaderInfo, Log, SendingReport, WebPageGener, DBConnection,
        GoogleAnalytics, Scheduler, BlockListExport, IEBrowser, SpamSetting, CommandWordEdit
    }

    /// <summary>
    /// Why a form was opened.
    /// </summary>
    public enum formOpenState { None, Browse, Edit, Insert, Selecion }

    /// <summary>
    /// The pages of FormSetting; NullSetting lets the start state choose.
    /// </summary>
    public enum settingGroup { NullSetting, BasicSetting, SMTPSetting, PopImapSetting, UserSetting, WordSetting, ToolsSetting, Tools, BackupRestoreSetting, Licence }

    /// <summary>
    /// Base of the program's forms: the events I_FormUtils raises while it opens, shows and closes them.
    /// </summary>
    public class I_Form : Form
    {
        public delegate void ShowFormFirstFormHandler(I_Form form);
        public delegate void ReturnFromChildFormHandler(I_Form form);
        public delegate void ResizeEnd_IFormHandler(I_Form form);

        /// <summary>Raised once, when the form is shown for the first time.</summary>
        public event ShowFormFirstFormHandler ShowFormFirst_IForm;
        /// <summary>Raised when a form opened from this one closes; the argument is the closed form.</summary>
        public event ReturnFromChildFormHandler ReturnFromChildForm;
        /// <summary>Raised when the main window that hosts the form has been resized.</summary>
        public event ResizeEnd_IFormHandler ResizeEnd_IForm;

        public I_Form ParentI_Form { get; set; }
        public formOpenState FormOpenState { get; set; }

        // Forms whose class name is not "Form" + the formTypeIndex name.
        private static readonly Dictionary<string, formTypeIndex> otherTypeNames = new Dictionary<string, formTypeIndex>
        {
            { "FormCampaignAddressPrev", formTypeIndex.CampaignAdrPrev },
            { "FormPassword", formTypeIndex.PasswordChange },
            { "FormWebPageGenerator", formTypeIndex.WebPageGener },
            { "FormCommandWordsEdit", formTypeIndex.CommandWordEdit },
        };

        /// <summary>
        /// The formTypeIndex that CreateForm builds this form for.
        /// </summary>
        public formTypeIndex ThisFormTypeName
        {
            get
            {
                string name = GetType().Name;
                formTypeIndex typeIndex;
                if (otherTypeNames.TryGetValue(name, out typeIndex))
                    return typeIndex;
                if (name.StartsWith("Form") && Enum.TryParse(name.Substring(4), true, out typeIndex))
                    return typeIndex;
                return formTypeIndex.None;
            }
        }

        public void ShowFormFirstCall(I_Form form)
        {
            if (ShowFormFirst_IForm != null)
                ShowFormFirst_IForm(form);
        }

        public void ShowFormCall(I_Form form)
        {
        }

        public void ReturnFromChildFormCall(I_Form childForm)
        {
            if (ReturnFromChildForm != null)
                ReturnFromChildForm(childForm);
        }

        public void ResizeEnd_IFormCall(I_Form form)
        {
            if (ResizeEnd_IForm != null)
                ResizeEnd_IForm(form);
        }
    }
}
