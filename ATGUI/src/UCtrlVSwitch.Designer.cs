namespace ATGUI
{
    partial class UCtrlVSwitch
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.niSwitch = new NationalInstruments.UI.WindowsForms.Switch();
            ((System.ComponentModel.ISupportInitialize)(this.niSwitch)).BeginInit();
            this.SuspendLayout();
            // 
            // niSwitch
            // 
            this.niSwitch.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.niSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.niSwitch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.niSwitch.Location = new System.Drawing.Point(0, 0);
            this.niSwitch.Margin = new System.Windows.Forms.Padding(4);
            this.niSwitch.Name = "niSwitch";
            this.niSwitch.Size = new System.Drawing.Size(94, 135);
            this.niSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.VerticalToggle3D;
            this.niSwitch.TabIndex = 1;
            this.niSwitch.ValueChanged += new System.EventHandler(this.niSwitch_ValueChanged);
            this.niSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.niSwitch_StateChanged);
            // 
            // UCtrlVSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.niSwitch);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCtrlVSwitch";
            this.Size = new System.Drawing.Size(94, 135);
            ((System.ComponentModel.ISupportInitialize)(this.niSwitch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public NationalInstruments.UI.WindowsForms.Switch niSwitch;
    }
}
