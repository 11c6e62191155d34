/*
 * Loads per-user settings from an ini file in the roaming application data folder, shows them in
 * the controls, and lets the user run a conversion or save the control values back. On first run
 * the constructor copies a template ini from the executable folder. The constructor fills static
 * fields that the button handlers read later. Execute checks the file path and the sheet list,
 * then passes the settings to LightenXLS_Ctrl.ReadExcel. Update writes the control values back to
 * the ini. Only a language value of exactly "English" switches captions and messages to English;
 * any other value keeps the Japanese text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression ;


/// <value>変換プログラム</value>
/// <remarks>
///  v.010 GUI作成
/// </remarks>

namespace LightenXLS
{
    ///<summary>メインフォームクラス</summary>
    public partial class f_main : Form
    {
        #region フィールド
        /// <summary>
        /// Static settings shared by every instance. The constructor sets them, and Execute
        /// overwrites def_sheet and autoopemode on each valid run.
        /// </summary>
        public static string def_sheet = "" ;
        public static string threadcnt = "" ;
        public static string xmlnsp = "";
        public static string lang = "";
        public static string defchar = "Shift-JIS";
        public static string appdatadir = "";
        public static string autoopemode = "";
        public static string oursite = "";

        #endregion

        #region コンストラクタ（new）
        /// <summary>コンストラクタ</summary>
        public f_main()
        {
            InitializeComponent();

            // The icon is read from the executable's folder, whatever the working directory.
            Icon = new Icon(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", "LightenXLS.ico"));

            // The per-user folder is the roaming AppData path plus "\LightenXLS". It and its
            // "data" subfolder are created when missing.
            appdatadir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appdatadir += "\\LightenXLS";

            if (!Directory.Exists(appdatadir))
            {
                Directory.CreateDirectory(appdatadir);
            }
            string datadir = appdatadir + "\\data"; 


            if (!Directory.Exists(datadir))
            {
                Directory.CreateDirectory(datadir);
            }


            String exedir = System.Windows.Forms.Application.StartupPath;
            String inifp = appdatadir + "\\LightenXLS.ini";

            // An existing user ini is never overwritten, so saved settings persist across runs.
            // File.Copy throws if the template is missing from the startup folder.
            if (!File.Exists(inifp))
            {
                File.Copy(exedir + "\\LightenXLS.ini", inifp);
            }

            //定義ファイル読み込み部
            IniFile ini = new IniFile(inifp);                //定義ファイル読み込み

            // threadcnt and xmlnsp have no control on the form and reach ReadExcel exactly as read
            // here.
            lang = ini.GetString("default", "language", "Japanese");
            def_sheet=ini.GetString("default", "target_sheet", "1");
            threadcnt = ini.GetString("default", "threadcount", "1");
            xmlnsp = ini.GetString("default", "xmlnamespace", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
            defchar = ini.GetString("default", "def_charset", "Shift-JIS");
            autoopemode = ini.GetString("default", "auto_open", "0");
            oursite = ini.GetString("default", "our_site", "https://vendor-web.example/site01/");

            txtTargetSheet.Text = def_sheet;
            // Only the exact value "UTF-8" changes the charset radio. Any other value keeps the
            // designer default, Shift-JIS.
            if (defchar == "UTF-8") { rdUTF8.Checked = true; }
            // Only the exact value "1" ticks the checkbox; any other value leaves it clear.
            if (autoopemode == "1") { chkAutoOpen.Checked = true; }


            // The captions switch only here, at construction, so a language saved with Update
            // shows only on the next start.
            if (lang == "English")
            {
                rdEnglish.Checked = true;
                lblTgtSht.Text = "Sheet Number";
                lblFilePath.Text = "File Path";
                gbcharset.Text = "Charset";
                gpLang.Text = "Language";
                btnRefFile.Text = "Ref";
                btnExec.Text = "Execute";
                btnUpSetting.Text = "Update";
                btnClose.Text ="Close";
                chkAutoOpen.Text = "Open After Convert";
            }

        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            string enc ;
            if (rdUTF8.Checked)
            {
                enc = "UTF-8";
            }
            else
            {
                enc = "Shift-JIS";
            }
            //実行ボタン
            string srcbook = txtInFilePath.Text;

            // Only a truly empty box is rejected here; a path of spaces goes on to the extension
            // check.
            if (srcbook == "")
            {
                if (lang == "English")
                {
                    System.Windows.Forms.MessageBox.Show("Select Target File");
                    return;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("ファイルを指定してください。");
                    return;
                }
            }
            else
            {
                // Case-insensitive suffix test: "book.XLSX" passes, and so does any path ending in
                // the letters "xlsx", even without a dot.
                if (!srcbook.EndsWith("xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    if (lang == "English")
                    {
                        System.Windows.Forms.MessageBox.Show("Target File must be XLSX type File");
                        return;
                    }
                    System.Windows.Forms.MessageBox.Show("変換はxlsx形式ファイルのみ可能になっています");
                    return;
                }
            }

            // Every comma-separated piece must parse as an int. "1,3" passes. "1,,3" fails on the
            // empty middle piece. "1, 3" passes because int.TryParse allows surrounding whitespace
            // by default. Zero and negative numbers also pass.
            string[] sbuf = txtTargetSheet.Text.Split(',');
            bool chk = true;
            for (int i=0;i< sbuf.Length;i++)
            {
                if (!int.TryParse(sbuf[i], out _))
                {
                    chk = false;
                    break;
                }
            }

            if (!chk)
            {
                if (lang == "English")
                {
                    MessageBox.Show("Target Sheet should be set Number.");
                }
                else
                {
                    MessageBox.Show("対象シートは数値で指定してください。");
                }
                return;
            }
            else
            {
                // def_sheet only takes the text when every piece parsed.
                def_sheet = txtTargetSheet.Text;
            }

            // The checkbox state applies only to this run; it reaches the ini only through Update.
            if (chkAutoOpen.Checked)
            {
                autoopemode = "1";
            }
            else
            {
                autoopemode = "0";
            }
            LightenXLS_Ctrl ctrl = new LightenXLS_Ctrl();
            // The path passed is the text checked above, so its empty and extension checks still
            // hold.
            ctrl.ReadExcel(txtInFilePath.Text, def_sheet,threadcnt,xmlnsp,enc,lang,autoopemode);

        }



        /// <summary>
        /// The dialog has no filter, so any file can be chosen; the xlsx check happens only on
        /// Execute.
        /// </summary>
        private void btnRefFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.txtInFilePath.Text = ofd.FileName;
                }
            }

        }

        /// <summary>
        /// Uses the same sheet-list rule as Execute, then writes four keys. It does not change the
        /// static fields or lang, so messages stay in the startup language.
        /// </summary>
        private void btnUpSetting_Click(object sender, EventArgs e)
        {
            //更新ボタン
            string[] sbuf = txtTargetSheet.Text.Split(',');
            bool chk = true;
            for (int i = 0; i < sbuf.Length; i++)
            {
                if (!int.TryParse(sbuf[i], out _))
                {
                    chk = false;
                    break;
                }
            }

            if (!chk)
            {
                if (lang == "English")
                {
                    MessageBox.Show("Target Sheet should be set Number.");
                    return;
                }
                else
                {
                    MessageBox.Show("対象シートは数値で指定してください。");
                    return;
                }
            }

            // Rebuilds the same path the constructor uses if the static field is empty.
            if (appdatadir == "")
            {
                appdatadir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                appdatadir += "\\LightenXLS";
            }
            IniFile ini = new IniFile(appdatadir+ "\\LightenXLS.ini");
            ini.WriteString("default", "target_sheet", txtTargetSheet.Text);

            if (rdJIS.Checked)
            {
                ini.WriteString("default", "def_charset", "Shift-JIS");

            }
            else
            {
                ini.WriteString("default", "def_charset", "UTF-8");
            }

            if (rdJapanese.Checked)
            {
                ini.WriteString("default", "language", "Japanese");

            }
            else
            {
                ini.WriteString("default", "language", "English");
            }

            if (chkAutoOpen.Checked )
            {
                ini.WriteString("default", "auto_open", "1");

            }
            else
            {
                ini.WriteString("default", "auto_open", "0");
            }

            // The message follows the language loaded at startup, not the radio button just saved.
            if (lang == "English")
            {
                MessageBox.Show("Updating Completed");
                return;
            }
            else
            {
                MessageBox.Show("更新しました");
                return;
            }

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes the our_site value from the ini straight to Process.Start, so whatever that
        /// setting holds is what gets launched.
        /// </summary>
        private void pbFooter_Click_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(oursite);
        }
        #endregion

    }
}
