namespace Obsalin
{
    public partial class FrmEncuentra24Panama : FrmWithCallBack
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            MainContainer = new Sunny.UI.UISplitContainer();
            Tab1 = new Sunny.UI.UITabControl();
            TabProcess = new System.Windows.Forms.TabPage();
            BtnRefreshList = new Sunny.UI.UISymbolButton();
            BtnAddList = new Sunny.UI.UISymbolButton();
            LblSaveToList = new Sunny.UI.UILabel();
            SaveToList = new Sunny.UI.UIComboTreeView();
            BtnContinue = new Sunny.UI.UIButton();
            Category = new Sunny.UI.UIComboBox();
            LblCategory = new Sunny.UI.UILabel();
            Waiting = new Sunny.UI.UIProgressIndicator();
            BtnOtherOptions = new Sunny.UI.UIButton();
            BtnActions = new Sunny.UI.UIButton();
            IsDebug = new Sunny.UI.UICheckBox();
            LblData = new Sunny.UI.UILabel();
            LimitResults = new Sunny.UI.UITextBox();
            BtnExportToExcel = new Sunny.UI.UIButton();
            LblOptions = new Sunny.UI.UILabel();
            LblLimitResults = new Sunny.UI.UILabel();
            IsLoadImages = new Sunny.UI.UICheckBox();
            BtnProses = new Sunny.UI.UIButton();
            Progres = new Sunny.UI.UIProcessBar();
            TabResult = new System.Windows.Forms.TabPage();
            TabLogs = new System.Windows.Forms.TabPage();
            TimerWaiting = new global::System.Windows.Forms.Timer(components);
            MnActions = new Sunny.UI.UIContextMenuStrip();
            MnClearCache = new System.Windows.Forms.ToolStripMenuItem();
            MnTest = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)MainContainer).BeginInit();
            MainContainer.Panel2.SuspendLayout();
            MainContainer.SuspendLayout();
            Tab1.SuspendLayout();
            TabProcess.SuspendLayout();
            MnActions.SuspendLayout();
            SuspendLayout();
            // 
            // MainContainer
            // 
            MainContainer.ArrowColor = System.Drawing.Color.FromArgb(0, 190, 172);
            MainContainer.CollapsePanel = Sunny.UI.UISplitContainer.UICollapsePanel.Panel2;
            MainContainer.Cursor = System.Windows.Forms.Cursors.Default;
            MainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            MainContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            MainContainer.Location = new System.Drawing.Point(0, 35);
            MainContainer.MinimumSize = new System.Drawing.Size(20, 20);
            MainContainer.Name = global::Module1.SERT("Ñ±Ñ­Ñ¿Ñ¤Ñ²Ñ¤Ñ³ÑÑ¦Ñ¤Ñ·Ñ´Ñ»Ñ¬", 795616351);
            MainContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainContainer.Panel2
            // 
            MainContainer.Panel2.Controls.Add(Tab1);
            MainContainer.Size = new System.Drawing.Size(960, 615);
            MainContainer.SplitterDistance = 398;
            MainContainer.SplitterWidth = 11;
            MainContainer.Style = Sunny.UI.UIStyle.Colorful;
            MainContainer.TabIndex = 0;
            MainContainer.TagString = global::Module1.SERT("£±¯ª­¨­¥ª©³¦³§º§ÄÄª¥¨²¨¤¯ÅÇÁÈÉÊË¬Í©Ï¯©ÏÑÇÓÕ×©ÙÛÝß¯áãå³", 417705842);
            MainContainer.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // Tab1
            // 
            Tab1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            Tab1.Controls.Add(TabProcess);
            Tab1.Controls.Add(TabResult);
            Tab1.Controls.Add(TabLogs);
            Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            Tab1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            Tab1.FillColor = System.Drawing.Color.FromArgb(238, 251, 250);
            Tab1.Font = new System.Drawing.Font(global::Module1.SERT("ýóýíýùýÙýÔýÐýïýÚýâýî", 741096361), 10.5F);
            Tab1.ItemSize = new System.Drawing.Size(150, 40);
            Tab1.Location = new System.Drawing.Point(0, 0);
            Tab1.MainPage = "";
            Tab1.Name = global::Module1.SERT("óíåÙåÜÐÜÞåÕÚíÔÓîòßñìñ", 988084801);
            Tab1.SelectedIndex = 0;
            Tab1.Size = new System.Drawing.Size(960, 206);
            Tab1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            Tab1.Style = Sunny.UI.UIStyle.Colorful;
            Tab1.TabIndex = 0;
            Tab1.TabSelectedForeColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Tab1.TabSelectedHighColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Tab1.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TabProcess
            // 
            TabProcess.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            TabProcess.Controls.Add(BtnRefreshList);
            TabProcess.Controls.Add(BtnAddList);
            TabProcess.Controls.Add(LblSaveToList);
            TabProcess.Controls.Add(SaveToList);
            TabProcess.Controls.Add(BtnContinue);
            TabProcess.Controls.Add(Category);
            TabProcess.Controls.Add(LblCategory);
            TabProcess.Controls.Add(Waiting);
            TabProcess.Controls.Add(BtnOtherOptions);
            TabProcess.Controls.Add(BtnActions);
            TabProcess.Controls.Add(IsDebug);
            TabProcess.Controls.Add(LblData);
            TabProcess.Controls.Add(LimitResults);
            TabProcess.Controls.Add(BtnExportToExcel);
            TabProcess.Controls.Add(LblOptions);
            TabProcess.Controls.Add(LblLimitResults);
            TabProcess.Controls.Add(IsLoadImages);
            TabProcess.Controls.Add(BtnProses);
            TabProcess.Controls.Add(Progres);
            TabProcess.Location = new System.Drawing.Point(0, 0);
            TabProcess.Name = global::Module1.SERT("ÕÝÙÃÙÛÜÙÝÞÃÇ", 1395751237);
            TabProcess.Size = new System.Drawing.Size(960, 166);
            TabProcess.TabIndex = 0;
            TabProcess.Text = global::Module1.SERT("㌖㌴㌩㌥㌣㌵㌵", 608121670);
            // 
            // BtnRefreshList
            // 
            BtnRefreshList.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnRefreshList.Enabled = false;
            BtnRefreshList.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnRefreshList.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnRefreshList.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnRefreshList.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnRefreshList.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnRefreshList.Font = new System.Drawing.Font(global::Module1.SERT("¹¶¸¸", 1933082107), 12F);
            BtnRefreshList.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            BtnRefreshList.IsCircle = true;
            BtnRefreshList.Location = new System.Drawing.Point(418, 79);
            BtnRefreshList.MinimumSize = new System.Drawing.Size(1, 1);
            BtnRefreshList.Name = global::Module1.SERT("¼ªÁ¿¦ªÆÇÌ¼¬Æ¾¿´ÁÍ¸¾", 2144171244);
            BtnRefreshList.Padding = new System.Windows.Forms.Padding(5, 9, 0, 0);
            BtnRefreshList.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnRefreshList.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnRefreshList.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnRefreshList.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnRefreshList.Size = new System.Drawing.Size(30, 33);
            BtnRefreshList.Style = Sunny.UI.UIStyle.Colorful;
            BtnRefreshList.Symbol = 61473;
            BtnRefreshList.SymbolSize = 20;
            BtnRefreshList.TabIndex = 116;
            BtnRefreshList.TipsFont = new System.Drawing.Font(global::Module1.SERT("ݎݪݠݱݬݰݬݥݷܣݚݢ\u074Bݦݪ", 1323697923), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BtnRefreshList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            BtnRefreshList.Click += BtnRefreshList_Click;
            // 
            // BtnAddList
            // 
            BtnAddList.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnAddList.Enabled = false;
            BtnAddList.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnAddList.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnAddList.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnAddList.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnAddList.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnAddList.Font = new System.Drawing.Font(global::Module1.SERT("´±³³", 830329389), 12F);
            BtnAddList.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            BtnAddList.IsCircle = true;
            BtnAddList.Location = new System.Drawing.Point(384, 79);
            BtnAddList.MinimumSize = new System.Drawing.Size(1, 1);
            BtnAddList.Name = global::Module1.SERT("≇≱≫≄≡≡≉≬≶≱", 144056837);
            BtnAddList.Padding = new System.Windows.Forms.Padding(6, 9, 0, 0);
            BtnAddList.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnAddList.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnAddList.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnAddList.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnAddList.Size = new System.Drawing.Size(30, 33);
            BtnAddList.Style = Sunny.UI.UIStyle.Colorful;
            BtnAddList.Symbol = 61543;
            BtnAddList.SymbolSize = 20;
            BtnAddList.TabIndex = 111;
            BtnAddList.TipsFont = new System.Drawing.Font(global::Module1.SERT("㏌㏨㏢㏳㏮㏲㏮㏧㏵㎡㏘㏠㏉㏤㏨", 817771393), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BtnAddList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            BtnAddList.Click += BtnAddList_Click;
            // 
            // LblSaveToList
            // 
            LblSaveToList.Font = new System.Drawing.Font(global::Module1.SERT("ʷʁʃʋʁ˄ʱʭ", 1445528292), 12F);
            LblSaveToList.Location = new System.Drawing.Point(13, 82);
            LblSaveToList.Name = global::Module1.SERT("᧙᧷᧹ᧆ᧴᧣᧰ᧁ᧺᧙᧼᧦᧡", 6166933);
            LblSaveToList.Size = new System.Drawing.Size(127, 23);
            LblSaveToList.Style = Sunny.UI.UIStyle.Colorful;
            LblSaveToList.TabIndex = 67;
            LblSaveToList.Text = global::Module1.SERT("", 662517056);
            LblSaveToList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblSaveToList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // SaveToList
            // 
            SaveToList.CheckBoxes = true;
            SaveToList.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            SaveToList.FillColor = System.Drawing.Color.White;
            SaveToList.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            SaveToList.Font = new System.Drawing.Font(global::Module1.SERT("ÞÜÀÝÁÚÀÝÁ", 279325939), 12F);
            SaveToList.Location = new System.Drawing.Point(149, 81);
            SaveToList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            SaveToList.MinimumSize = new System.Drawing.Size(63, 0);
            SaveToList.Name = global::Module1.SERT("òìòô×ÖÕ×Ù", 992829964);
            SaveToList.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            SaveToList.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            SaveToList.Size = new System.Drawing.Size(225, 29);
            SaveToList.Style = Sunny.UI.UIStyle.Colorful;
            SaveToList.TabIndex = 7;
            SaveToList.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            SaveToList.Watermark = "";
            SaveToList.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // BtnContinue
            // 
            BtnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnContinue.FillColor = System.Drawing.Color.FromArgb(220, 155, 40);
            BtnContinue.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            BtnContinue.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            BtnContinue.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            BtnContinue.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            BtnContinue.Font = new System.Drawing.Font(global::Module1.SERT("¬´­­", 1182227152), 10.5F);
            BtnContinue.Location = new System.Drawing.Point(492, 12);
            BtnContinue.MinimumSize = new System.Drawing.Size(1, 1);
            BtnContinue.Name = global::Module1.SERT("¸¦¯´¾¹¨¿®¸²¤¦ª¤¯Ç¦¿´", 1943223105);
            BtnContinue.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            BtnContinue.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            BtnContinue.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            BtnContinue.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            BtnContinue.Size = new System.Drawing.Size(99, 33);
            BtnContinue.Style = Sunny.UI.UIStyle.Orange;
            BtnContinue.StyleCustomMode = true;
            BtnContinue.TabIndex = 3;
            BtnContinue.Text = global::Module1.SERT("", 621528763);
            BtnContinue.Visible = false;
            BtnContinue.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            BtnContinue.Click += BtnContinue_Click;
            // 
            // Category
            // 
            Category.DataSource = null;
            Category.DropDownStyle = Sunny.UI.UIDropDownStyle.DropDownList;
            Category.FillColor = System.Drawing.Color.White;
            Category.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            Category.FilterMaxCount = 50;
            Category.Font = new System.Drawing.Font(global::Module1.SERT("", 1574269498), 12F);
            Category.ItemHoverColor = System.Drawing.Color.FromArgb(204, 242, 238);
            Category.Items.AddRange(new object[] { global::Module1.SERT("ꙗꙤꙩꛬꙢꙴꙭꙮ꙲", 1648666113), global::Module1.SERT("è£`fª§©£¯¸¤", 1322100962), global::Module1.SERT("à¨æÐÕß¬Ï­º£ªù£¬ú§­£¬Õá¬è£¡", 1314763113), global::Module1.SERT("¿ÈÄÚÏÄ»ÇÎǼźÌÉÉÌ¾ÏÉÀÄʲÏÏÎÏÈÄË", 2112828828), global::Module1.SERT("\u17FD៌៊ះំៅំ៎ᝄៈ", 215422889), global::Module1.SERT("»ÏÃÄÉÀ¹ÈÃÆÊÔÀÐ¸Ç¥À°©ðÊÔÀÐ¸Ç¥À°", 1657918507), global::Module1.SERT("ä§.,ãì¨¨.|¨¢ãÌ×ÊÔÅÚÎÇâÎë¢Äá¥ÊëÜâßºÜîò¬¬â¢¹£¢õ", 388756843), global::Module1.SERT("豉賾豷豭豧豥谨谤豉豫豠豥谤谢谤豅豶豰象", 1601670148), global::Module1.SERT("拦拊拋拖拑拗拐拆拆拌扖拋", 184705701), global::Module1.SERT("¦¤ã¥¤|ã¢íñà÷ºÀÂÂͽǽÁÉÁ¿ÅѳÉÉÒÆ»ÁîúÖïöÞ", 636059654), global::Module1.SERT("¢¤ã¨çÔýÕ·¿æÄ¾ÊÈÈÄ÷¾ÍÐÀ°¯ãÔçÔýÕ·¿æÄ¾ÊÈÈÄ÷¾ÍÐÀ°", 1150377935), global::Module1.SERT("࣭࣌ࣙࣆࣛࣝ࣌ࣚࢉ࢏ࢉࣦ࣊ࣀࣆ", 515311785), global::Module1.SERT("", 1168544230), global::Module1.SERT("뱖뱠뱧뱦뱺뱦밵밳밵뱐뱱뱠뱶뱴뱶뱼볦뱻", 1281866773), global::Module1.SERT("嚴嚜嚋嚚嚘嚗嚚嘔嚘囙嚴嚘嚀嚖嚋嚐嚊嚍嚘", 1151489785), global::Module1.SERT("ྌྮྡྷ྿ྮ༾ྮྼ\u0FEFྜྠྣྦྫྮ\u0FBDྦྫྮྫ", 1038487503), global::Module1.SERT("", 795048819), global::Module1.SERT("", 302087554) });
            Category.ItemSelectBackColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Category.ItemSelectForeColor = System.Drawing.Color.FromArgb(238, 251, 250);
            Category.Location = new System.Drawing.Point(148, 13);
            Category.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Category.MinimumSize = new System.Drawing.Size(63, 0);
            Category.Name = global::Module1.SERT("㋮㋌㋙㋈㋊㋂㋟㋔", 1879192237);
            Category.Padding = new System.Windows.Forms.Padding(0, 0, 30, 2);
            Category.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Category.Size = new System.Drawing.Size(226, 29);
            Category.Style = Sunny.UI.UIStyle.Colorful;
            Category.TabIndex = 1;
            Category.Text = global::Module1.SERT("칍칾칳컶칸칮칷카침", 1543622171);
            Category.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            Category.Watermark = global::Module1.SERT("B`udfnsx", 334692353);
            Category.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            Category.SelectedIndexChanged += Category_SelectedIndexChanged;
            // 
            // LblCategory
            // 
            LblCategory.Font = new System.Drawing.Font(global::Module1.SERT("¹¸¾·", 444585773), 12F);
            LblCategory.Location = new System.Drawing.Point(13, 14);
            LblCategory.Name = global::Module1.SERT("ಎಠಮಁಣಶಧಥಭರ\u0CBB", 1722289346);
            LblCategory.Size = new System.Drawing.Size(127, 23);
            LblCategory.Style = Sunny.UI.UIStyle.Colorful;
            LblCategory.TabIndex = 36;
            LblCategory.Text = global::Module1.SERT("´·µ®±¼¿", 625522555);
            LblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblCategory.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // Waiting
            // 
            Waiting.Font = new System.Drawing.Font(global::Module1.SERT("ú÷øñ", 1287116437), 12F);
            Waiting.ForeColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Waiting.Location = new System.Drawing.Point(382, 47);
            Waiting.MinimumSize = new System.Drawing.Size(1, 1);
            Waiting.Name = global::Module1.SERT("÷÷Õüøàüøå", 433580391);
            Waiting.Size = new System.Drawing.Size(32, 32);
            Waiting.Style = Sunny.UI.UIStyle.Colorful;
            Waiting.TabIndex = 32;
            Waiting.Text = global::Module1.SERT("裋製裵裨", 821404);
            Waiting.Visible = false;
            Waiting.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // BtnOtherOptions
            // 
            BtnOtherOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnOtherOptions.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnOtherOptions.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnOtherOptions.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnOtherOptions.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnOtherOptions.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnOtherOptions.Font = new System.Drawing.Font(global::Module1.SERT("ñð÷÷", 447346164), 10.5F);
            BtnOtherOptions.Location = new System.Drawing.Point(492, 112);
            BtnOtherOptions.MinimumSize = new System.Drawing.Size(1, 1);
            BtnOtherOptions.Name = global::Module1.SERT("ÄÆÇÈÁÅÆÆÊÛÌÎÏÈÏÌÎÈÜË", 951682711);
            BtnOtherOptions.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnOtherOptions.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnOtherOptions.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnOtherOptions.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnOtherOptions.Size = new System.Drawing.Size(151, 33);
            BtnOtherOptions.Style = Sunny.UI.UIStyle.Colorful;
            BtnOtherOptions.TabIndex = 11;
            BtnOtherOptions.Text = global::Module1.SERT("", 548983315);
            BtnOtherOptions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            // 
            // BtnActions
            // 
            BtnActions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BtnActions.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnActions.Enabled = false;
            BtnActions.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnActions.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnActions.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnActions.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnActions.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnActions.Font = new System.Drawing.Font(global::Module1.SERT("âãäã", 1681703947), 10.5F);
            BtnActions.Location = new System.Drawing.Point(841, 12);
            BtnActions.MinimumSize = new System.Drawing.Size(1, 1);
            BtnActions.Name = global::Module1.SERT("ºº§·«¸¨·²º·º¹¦¡¹", 390347363);
            BtnActions.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnActions.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnActions.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnActions.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnActions.Size = new System.Drawing.Size(104, 33);
            BtnActions.Style = Sunny.UI.UIStyle.Colorful;
            BtnActions.TabIndex = 5;
            BtnActions.Text = global::Module1.SERT("", 228147525);
            BtnActions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            BtnActions.Click += BtnActions_Click;
            // 
            // IsDebug
            // 
            IsDebug.CheckBoxColor = System.Drawing.Color.FromArgb(0, 190, 172);
            IsDebug.Cursor = System.Windows.Forms.Cursors.Hand;
            IsDebug.Font = new System.Drawing.Font(global::Module1.SERT("··¶¶", 2037297965), 12F);
            IsDebug.Location = new System.Drawing.Point(148, 118);
            IsDebug.MinimumSize = new System.Drawing.Size(1, 1);
            IsDebug.Name = global::Module1.SERT("¼¹½¼ÍÞ×ÏÙÜ¼ÓÉÎËÉ¹", 656751792);
            IsDebug.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            IsDebug.Size = new System.Drawing.Size(120, 23);
            IsDebug.Style = Sunny.UI.UIStyle.Colorful;
            IsDebug.TabIndex = 9;
            IsDebug.Text = global::Module1.SERT("«°ª¦¡¥¯±ª¶¡¡®¯­", 1067827998);
            IsDebug.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            IsDebug.CheckedChanged += IsDebug_CheckedChanged;
            // 
            // LblData
            // 
            LblData.Font = new System.Drawing.Font(global::Module1.SERT("ꜫꜝꜟꜗꜝꝘꜭꜱ", 675587960), 12F);
            LblData.Location = new System.Drawing.Point(222, 48);
            LblData.Name = global::Module1.SERT("ွဓဝဵတစတ", 620564593);
            LblData.Size = new System.Drawing.Size(77, 23);
            LblData.Style = Sunny.UI.UIStyle.Colorful;
            LblData.TabIndex = 18;
            LblData.Text = global::Module1.SERT("\uF26B\uF26E\uF27B\uF26E", 506851855);
            LblData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblData.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LimitResults
            // 
            LimitResults.ButtonFillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            LimitResults.ButtonFillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            LimitResults.ButtonFillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            LimitResults.ButtonRectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            LimitResults.ButtonRectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            LimitResults.ButtonRectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            LimitResults.Cursor = System.Windows.Forms.Cursors.IBeam;
            LimitResults.FillColor2 = System.Drawing.Color.FromArgb(238, 251, 250);
            LimitResults.Font = new System.Drawing.Font(global::Module1.SERT("­¥§¦", 366708733), 12F);
            LimitResults.Location = new System.Drawing.Point(149, 47);
            LimitResults.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            LimitResults.MinimumSize = new System.Drawing.Size(1, 16);
            LimitResults.Name = global::Module1.SERT("¾»¾¾ÐÛÜÙÖÐÚÐÍÌ×ÏØ¾ÞÏÙÇÓÚÖÕØ", 1846969802);
            LimitResults.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            LimitResults.ScrollBarColor = System.Drawing.Color.FromArgb(0, 190, 172);
            LimitResults.ShowText = false;
            LimitResults.Size = new System.Drawing.Size(67, 29);
            LimitResults.Style = Sunny.UI.UIStyle.Colorful;
            LimitResults.TabIndex = 6;
            LimitResults.Text = global::Module1.SERT("ऐ", 2010319136);
            LimitResults.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            LimitResults.Type = Sunny.UI.UITextBox.UIEditType.Integer;
            LimitResults.Watermark = global::Module1.SERT("560", 1896075990);
            LimitResults.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            LimitResults.KeyDown += LimitResults_KeyDown;
            LimitResults.TextChanged += LimitResults_TextChanged;
            // 
            // BtnExportToExcel
            // 
            BtnExportToExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnExportToExcel.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnExportToExcel.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnExportToExcel.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnExportToExcel.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnExportToExcel.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnExportToExcel.Font = new System.Drawing.Font(global::Module1.SERT("㏨㏞㏜㏔㏞㎛㏮㏲", 1318794171), 10.5F);
            BtnExportToExcel.Location = new System.Drawing.Point(492, 12);
            BtnExportToExcel.MinimumSize = new System.Drawing.Size(1, 1);
            BtnExportToExcel.Name = global::Module1.SERT("ÌÅÇÌ¯ÅÌÂÍÅÇÌñò¿¾ÍÊÚÊÐÚÌ", 405178653);
            BtnExportToExcel.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnExportToExcel.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnExportToExcel.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnExportToExcel.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnExportToExcel.Size = new System.Drawing.Size(151, 33);
            BtnExportToExcel.Style = Sunny.UI.UIStyle.Colorful;
            BtnExportToExcel.TabIndex = 7;
            BtnExportToExcel.Text = global::Module1.SERT("", 712794475);
            BtnExportToExcel.Visible = false;
            BtnExportToExcel.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            BtnExportToExcel.Click += BtnExportToExcel_Click;
            // 
            // LblOptions
            // 
            LblOptions.Font = new System.Drawing.Font(global::Module1.SERT("¯¤¯®", 1414232827), 12F);
            LblOptions.Location = new System.Drawing.Point(13, 118);
            LblOptions.Name = global::Module1.SERT("¯¬®¥ªªºª¹®", 1485609176);
            LblOptions.Size = new System.Drawing.Size(127, 23);
            LblOptions.Style = Sunny.UI.UIStyle.Colorful;
            LblOptions.TabIndex = 14;
            LblOptions.Text = global::Module1.SERT("¥¤ª§", 1588985254);
            LblOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblOptions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // LblLimitResults
            // 
            LblLimitResults.Font = new System.Drawing.Font(global::Module1.SERT("¤¥£¤ÉÐÌÏÈÎÌ", 137513855), 12F);
            LblLimitResults.Location = new System.Drawing.Point(13, 48);
            LblLimitResults.Name = global::Module1.SERT("§¥¦®±ªªº®¨", 1188074607);
            LblLimitResults.Size = new System.Drawing.Size(127, 23);
            LblLimitResults.Style = Sunny.UI.UIStyle.Colorful;
            LblLimitResults.TabIndex = 13;
            LblLimitResults.Text = global::Module1.SERT("©°¨¨¥¬¬®¥¯", 1329929464);
            LblLimitResults.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LblLimitResults.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // IsLoadImages
            // 
            IsLoadImages.CheckBoxColor = System.Drawing.Color.FromArgb(0, 190, 172);
            IsLoadImages.Cursor = System.Windows.Forms.Cursors.Hand;
            IsLoadImages.Font = new System.Drawing.Font(global::Module1.SERT("··¶¶", 1888064266), 12F);
            IsLoadImages.Location = new System.Drawing.Point(265, 118);
            IsLoadImages.MinimumSize = new System.Drawing.Size(1, 1);
            IsLoadImages.Name = global::Module1.SERT("¼¹½¼ÍÞ×ÏÙÜ¼ÓÉÎËÉ¹", 587451764);
            IsLoadImages.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            IsLoadImages.Size = new System.Drawing.Size(223, 23);
            IsLoadImages.Style = Sunny.UI.UIStyle.Colorful;
            IsLoadImages.TabIndex = 10;
            IsLoadImages.Text = global::Module1.SERT("⯁⯢⯬⯩⮭⯤⯠⯬⯪⯨⯾", 495987597);
            IsLoadImages.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            IsLoadImages.CheckedChanged += IsLoadImages_CheckedChanged;
            // 
            // BtnProses
            // 
            BtnProses.Cursor = System.Windows.Forms.Cursors.Hand;
            BtnProses.Enabled = false;
            BtnProses.FillColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnProses.FillColor2 = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnProses.FillHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnProses.FillPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnProses.FillSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnProses.Font = new System.Drawing.Font(global::Module1.SERT("®ª«¬", 1420777497), 10.5F);
            BtnProses.Location = new System.Drawing.Point(384, 12);
            BtnProses.MinimumSize = new System.Drawing.Size(1, 1);
            BtnProses.Name = global::Module1.SERT("ÆÒÐËÒÑÃË×ËÇ", 418244613);
            BtnProses.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            BtnProses.RectHoverColor = System.Drawing.Color.FromArgb(51, 203, 189);
            BtnProses.RectPressColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnProses.RectSelectedColor = System.Drawing.Color.FromArgb(0, 152, 138);
            BtnProses.Size = new System.Drawing.Size(86, 33);
            BtnProses.Style = Sunny.UI.UIStyle.Colorful;
            BtnProses.TabIndex = 2;
            BtnProses.Text = global::Module1.SERT("\u0BD1௶\u0BE3௰௶", 1140001666);
            BtnProses.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            BtnProses.Click += BtnProses_Click;
            // 
            // Progres
            // 
            Progres.FillColor = System.Drawing.Color.FromArgb(238, 251, 250);
            Progres.Font = new System.Drawing.Font(global::Module1.SERT("·´¸·", 324943905), 10.5F);
            Progres.ForeColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Progres.Location = new System.Drawing.Point(492, 12);
            Progres.MinimumSize = new System.Drawing.Size(70, 3);
            Progres.Name = global::Module1.SERT("ᓦᓄᓙᓑᓄᓓᓅ", 1609372854);
            Progres.RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            Progres.Size = new System.Drawing.Size(239, 33);
            Progres.Style = Sunny.UI.UIStyle.Colorful;
            Progres.TabIndex = 4;
            Progres.Text = global::Module1.SERT("", 842654593);
            Progres.Visible = false;
            Progres.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // TabResult
            // 
            TabResult.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            TabResult.Location = new System.Drawing.Point(0, 0);
            TabResult.Name = global::Module1.SERT("ìïñóìöãðÆÛÉÌÆ", 1173545952);
            TabResult.Size = new System.Drawing.Size(200, 60);
            TabResult.TabIndex = 1;
            TabResult.Text = global::Module1.SERT("ææà", 344450986);
            // 
            // TabLogs
            // 
            TabLogs.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            TabLogs.Location = new System.Drawing.Point(0, 0);
            TabLogs.Name = global::Module1.SERT("Æß½¿", 614698287);
            TabLogs.Size = new System.Drawing.Size(200, 60);
            TabLogs.TabIndex = 2;
            TabLogs.Text = global::Module1.SERT("猚猹猱猥", 1848865622);
            // 
            // TimerWaiting
            // 
            TimerWaiting.Interval = 1000;
            TimerWaiting.Tick += TimerWaiting_Tick;
            // 
            // MnActions
            // 
            MnActions.BackColor = System.Drawing.Color.FromArgb(238, 251, 250);
            MnActions.Font = new System.Drawing.Font(global::Module1.SERT("½Ô¾½", 1003405290), 12F);
            MnActions.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            MnActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MnClearCache, MnTest });
            MnActions.Name = global::Module1.SERT("¼ÕÃÌÌÀÅÕ·ÅÅÌÌ¼ÀÀßÊØ÷ÕÚ", 1609964320);
            MnActions.Size = new System.Drawing.Size(163, 56);
            MnActions.Style = Sunny.UI.UIStyle.Colorful;
            MnActions.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // MnClearCache
            // 
            MnClearCache.Name = global::Module1.SERT("üÜÐÆàÆâÿûÐéµçÐÇÐÌéõ", 1778050520);
            MnClearCache.Size = new System.Drawing.Size(162, 26);
            MnClearCache.Text = global::Module1.SERT("¸´§Æ¶¹¶¾´§Æ", 526465149);
            MnClearCache.Click += MnClearCache_Click;
            // 
            // MnTest
            // 
            MnTest.Name = global::Module1.SERT("¨ÌñÓì÷Ìê¨ñìÍïêâ§·", 1024999904);
            MnTest.Size = new System.Drawing.Size(162, 26);
            MnTest.Text = global::Module1.SERT("⸈⸹ⸯ⸨", 148844124);
            MnTest.Click += MnTest_Click;
            // 
            // FrmEncuentra24Panama
            // 
            AllowShowTitle = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(960, 650);
            Controls.Add(MainContainer);
            Name = global::Module1.SERT("ÇÈÌÌá§©ßà·Þ§á§©Ù¥ß¦Ì¥ÛßÙåÜÞäßá", 602893435);
            Padding = new System.Windows.Forms.Padding(0, 35, 0, 0);
            PageIndex = 1012;
            RectColor = System.Drawing.Color.FromArgb(0, 190, 172);
            ShowTitle = true;
            Style = Sunny.UI.UIStyle.Colorful;
            Symbol = 362073;
            Text = global::Module1.SERT("ÈÊÜÕÔßÔÌ¦ßÒÒÙÇÉÈÇÏÀáÆÇßçëçáß Û×ÈÍËÊÙÊÎßÄÊÍà¯¨°ý", 1804217523);
            MainContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)MainContainer).EndInit();
            MainContainer.ResumeLayout(false);
            Tab1.ResumeLayout(false);
            TabProcess.ResumeLayout(false);
            MnActions.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
