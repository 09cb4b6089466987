/*
 * Hosts a multi-page wizard. Pages are added to a shared page panel, and only the current page is
 * visible at any time. The Back and Next buttons ask overridable hooks for the neighbouring page
 * and then call ShowWizardPage. ShowWizardPage swaps visibility, updates the buttons, notifies the
 * navigator and finally tells the page it is shown. The base hooks move nowhere and treat every
 * page as last, so subclasses supply the real page order.
 */
namespace EvleLix
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /////////////////////////////////////////////////////////////////////////////////////////

    public class WizardControl : FsguiControl
    {
        /////////////////////////////////////////////////////////////////////////////////////////

        protected WizardPage currentWizardPage;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The header is docked top at 24 px and the buttons panel bottom at 32 px. The navigation
        /// panel is docked left at 168 px wide, and the page panel fills the rest, 532 by 492 at
        /// the default 700 by 548 size.
        /// </summary>
        private WizardPanel wizBasePanel;
        private WizardPanel wizMiddlePanel;
        private WizardPanel wizButtonsPanel;
        private WizardLabel wizButtonsPanelTopLine3D;
        protected WizardPanel wizHeaderPanel;
        protected WizardPanel wizPagePanel;
        protected WizardPanel wizNavPanel;
        protected WizardButton wizButtonFinish;
        protected WizardButton wizButtonCancel;
        protected WizardButton wizButtonNext;
        protected WizardButton wizButtonBack;

        /////////////////////////////////////////////////////////////////////////////////////////

        public WizardControl()
        {
            // The designer controls must exist before they are repositioned below.
            InitializeComponent();
            InitializeComponentAfterCreated();
        }


        private void InitializeComponentAfterCreated()
        {
            wizButtonFinish.Location = wizButtonNext.Location;
        }

        /////////////////////////////////////////////////////////////////////////////////////////

        protected virtual WizardNavigator WizNavigator
        {
            // The base class has no navigator, so OnWizardPageChanged skips notification unless a
            // subclass overrides this property.
            get { return null; }
            set { }
        }

        /////////////////////////////////////////////////////////////////////////////////////////

        protected virtual void AddWizardPage(WizardPage wizPage, int wizID)
        {
            // Each added page starts hidden at the top-left of the page panel, enabled and
            // unmodified, until ShowWizardPage makes it current.
            wizPage.OwnerWizard = this;
            wizPage.Parent = wizPagePanel;

            wizPage.WizID = wizID;

            wizPage.WizEnabled = true;
            wizPage.WizModified = false;

            wizPage.Location = new Point(0, 0);
            wizPage.Visible = false;
        }

        protected virtual bool IsWizardPageFirst(WizardPage wizPage)
        {
            // By default no page counts as first, so Back stays enabled.
            return false;
        }

        protected virtual bool IsWizardPageLast(WizardPage wizPage)
        {
            // By default every page counts as last, so Next is hidden and Finish is shown.
            return true;
        }

        protected virtual WizardPage GetNextWizardPage(WizardPage wizPage)
        {
            // Null means there is no move, and the click handlers then keep the current page.
            return null;
        }

        protected virtual WizardPage GetBackWizardPage(WizardPage wizPage)
        {
            return null;
        }

        /// <summary>
        /// This method should be called after currentWizardPage has been updated.
        /// </summary>
        /// <param name="wizPage"></param>
        protected virtual void OnWizardPageChanged(WizardPage wizPage)
        {
            if(WizNavigator != null)
            {
                WizNavigator.OnWizardPageChanged(wizPage);
            }
        }

        protected virtual void ShowWizardPage(WizardPage wizPage)
        {
            // Showing the page that is already current does nothing, so OnWizardPageShow does not
            // fire twice.
            if(currentWizardPage == wizPage)
                return;

            if(currentWizardPage != null)
            {
                currentWizardPage.Visible = false;
            }

            currentWizardPage = wizPage;
            currentWizardPage.Visible = true;

            // Button states are derived from the new page. For example, a middle page gets Back
            // enabled and Next shown, which leaves Finish hidden.
            wizButtonBack.Enabled = !IsWizardPageFirst(wizPage);
            wizButtonNext.Visible = !IsWizardPageLast(wizPage);
            wizButtonFinish.Visible = !wizButtonNext.Visible;

            // The navigator is notified before the page's own show hook runs, matching the rule
            // that currentWizardPage is already updated.
            OnWizardPageChanged(currentWizardPage);

            if(currentWizardPage != null)
            {
                currentWizardPage.OnWizardPageShow();
            }
        }

        protected virtual bool DoWizardPageValidating(WizardPage wizPage)
        {
            return true;
        }

        /////////////////////////////////////////////////////////////////////////////////////////

        protected virtual void OnWizButtonBackClick(object sender, EventArgs e)
        {
            WizardPage wizPage = GetBackWizardPage(currentWizardPage);

            if(wizPage == null) return;

            ShowWizardPage(wizPage);
        }

        protected virtual void OnWizButtonNextClick(object sender, EventArgs e)
        {
            // Validation runs only for a visible current page. The page's own check comes first,
            // then the wizard-level check, and a false from either keeps the user on this page.
            if(currentWizardPage != null && currentWizardPage.Visible)
            {
                if(!currentWizardPage.DoValidating()) return;
                if(!DoWizardPageValidating(currentWizardPage)) return;
            }

            WizardPage wizPage = GetNextWizardPage(currentWizardPage);

            if(wizPage == null) return;
            
            ShowWizardPage(wizPage);
        }

        protected virtual void OnWizButtonFinishClick(object sender, EventArgs e)
        {

        }

        protected virtual void OnWizButtonCancelClick(object sender, EventArgs e)
        {

        }

    /////////////////////////////////////////////////////////////////////////////////////////

    /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.wizBasePanel = new EvleLix.WizardPanel();
            this.wizMiddlePanel = new EvleLix.WizardPanel();
            this.wizPagePanel = new EvleLix.WizardPanel();
            this.wizNavPanel = new EvleLix.WizardPanel();
            this.wizButtonsPanel = new EvleLix.WizardPanel();
            this.wizButtonsPanelTopLine3D = new EvleLix.WizardLabel();
            this.wizButtonFinish = new EvleLix.WizardButton();
            this.wizButtonCancel = new EvleLix.WizardButton();
            this.wizButtonNext = new EvleLix.WizardButton();
            this.wizButtonBack = new EvleLix.WizardButton();
            this.wizHeaderPanel = new EvleLix.WizardPanel();
            this.wizBasePanel.SuspendLayout();
            this.wizMiddlePanel.SuspendLayout();
            this.wizButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizBasePanel
            // 
            this.wizBasePanel.Controls.Add(this.wizMiddlePanel);
            this.wizBasePanel.Controls.Add(this.wizButtonsPanel);
            this.wizBasePanel.Controls.Add(this.wizHeaderPanel);
            this.wizBasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizBasePanel.Location = new System.Drawing.Point(0, 0);
            this.wizBasePanel.Name = "wizBasePanel";
            this.wizBasePanel.Size = new System.Drawing.Size(700, 548);
            this.wizBasePanel.TabIndex = 0;
            // 
            // wizMiddlePanel
            // 
            this.wizMiddlePanel.Controls.Add(this.wizPagePanel);
            this.wizMiddlePanel.Controls.Add(this.wizNavPanel);
            this.wizMiddlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizMiddlePanel.Location = new System.Drawing.Point(0, 24);
            this.wizMiddlePanel.Name = "wizMiddlePanel";
            this.wizMiddlePanel.Size = new System.Drawing.Size(700, 492);
            this.wizMiddlePanel.TabIndex = 6;
            // 
            // wizPagePanel
            // 
            this.wizPagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizPagePanel.Location = new System.Drawing.Point(168, 0);
            this.wizPagePanel.Name = "wizPagePanel";
            this.wizPagePanel.Size = new System.Drawing.Size(532, 492);
            this.wizPagePanel.TabIndex = 1;
            // 
            // wizNavPanel
            // 
            this.wizNavPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.wizNavPanel.Location = new System.Drawing.Point(0, 0);
            this.wizNavPanel.Name = "wizNavPanel";
            this.wizNavPanel.Size = new System.Drawing.Size(168, 492);
            this.wizNavPanel.TabIndex = 0;
            // 
            // wizButtonsPanel
            // 
            this.wizButtonsPanel.Controls.Add(this.wizButtonsPanelTopLine3D);
            this.wizButtonsPanel.Controls.Add(this.wizButtonFinish);
            this.wizButtonsPanel.Controls.Add(this.wizButtonCancel);
            this.wizButtonsPanel.Controls.Add(this.wizButtonNext);
            this.wizButtonsPanel.Controls.Add(this.wizButtonBack);
            this.wizButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wizButtonsPanel.Location = new System.Drawing.Point(0, 516);
            this.wizButtonsPanel.Name = "wizButtonsPanel";
            this.wizButtonsPanel.Size = new System.Drawing.Size(700, 32);
            this.wizButtonsPanel.TabIndex = 5;
            // 
            // wizButtonsPanelTopLine3D
            // 
            this.wizButtonsPanelTopLine3D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.wizButtonsPanelTopLine3D.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizButtonsPanelTopLine3D.Location = new System.Drawing.Point(0, 0);
            this.wizButtonsPanelTopLine3D.Name = "wizButtonsPanelTopLine3D";
            this.wizButtonsPanelTopLine3D.Size = new System.Drawing.Size(700, 2);
            this.wizButtonsPanelTopLine3D.TabIndex = 0;
            // 
            // wizButtonFinish
            // 
            this.wizButtonFinish.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.wizButtonFinish.Location = new System.Drawing.Point(354, 3);
            this.wizButtonFinish.Name = "wizButtonFinish";
            this.wizButtonFinish.Size = new System.Drawing.Size(81, 25);
            this.wizButtonFinish.TabIndex = 1;
            this.wizButtonFinish.Text = "Finish";
            this.wizButtonFinish.UseVisualStyleBackColor = true;
            this.wizButtonFinish.Visible = false;
            this.wizButtonFinish.Click += new System.EventHandler(this.OnWizButtonFinishClick);
            // 
            // wizButtonCancel
            // 
            this.wizButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.wizButtonCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.wizButtonCancel.Location = new System.Drawing.Point(609, 3);
            this.wizButtonCancel.Name = "wizButtonCancel";
            this.wizButtonCancel.Size = new System.Drawing.Size(81, 25);
            this.wizButtonCancel.TabIndex = 4;
            this.wizButtonCancel.Text = "Cancel";
            this.wizButtonCancel.UseVisualStyleBackColor = true;
            this.wizButtonCancel.Click += new System.EventHandler(this.OnWizButtonCancelClick);
            // 
            // wizButtonNext
            // 
            this.wizButtonNext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.wizButtonNext.Location = new System.Drawing.Point(524, 3);
            this.wizButtonNext.Name = "wizButtonNext";
            this.wizButtonNext.Size = new System.Drawing.Size(81, 25);
            this.wizButtonNext.TabIndex = 3;
            this.wizButtonNext.Text = "Next >";
            this.wizButtonNext.UseVisualStyleBackColor = true;
            this.wizButtonNext.Click += new System.EventHandler(this.OnWizButtonNextClick);
            // 
            // wizButtonBack
            // 
            this.wizButtonBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.wizButtonBack.Location = new System.Drawing.Point(439, 3);
            this.wizButtonBack.Name = "wizButtonBack";
            this.wizButtonBack.Size = new System.Drawing.Size(81, 25);
            this.wizButtonBack.TabIndex = 2;
            this.wizButtonBack.Text = "< Back";
            this.wizButtonBack.UseVisualStyleBackColor = true;
            this.wizButtonBack.Click += new System.EventHandler(this.OnWizButtonBackClick);
            // 
            // wizHeaderPanel
            // 
            this.wizHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.wizHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.wizHeaderPanel.Name = "wizHeaderPanel";
            this.wizHeaderPanel.Size = new System.Drawing.Size(700, 24);
            this.wizHeaderPanel.TabIndex = 0;
            // 
            // WizardControl
            // 
            this.Controls.Add(this.wizBasePanel);
            this.Name = "WizardControl";
            this.Size = new System.Drawing.Size(700, 548);
            this.wizBasePanel.ResumeLayout(false);
            this.wizMiddlePanel.ResumeLayout(false);
            this.wizButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code        
    }
}
