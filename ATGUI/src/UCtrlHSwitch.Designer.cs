namespace ATGUI
{
    partial class UCtrlHSwitch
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
            this.nihswitch = new NationalInstruments.UI.WindowsForms.Switch();
            ((System.ComponentModel.ISupportInitialize)(this.nihswitch)).BeginInit();
            this.SuspendLayout();
            // 
            // nihswitch
            // 
            this.nihswitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nihswitch.Location = new System.Drawing.Point(0, 0);
            this.nihswitch.Margin = new System.Windows.Forms.Padding(4);
            this.nihswitch.Name = "nihswitch";
            this.nihswitch.Size = new System.Drawing.Size(125, 89);
            this.nihswitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.HorizontalToggle3D;
            this.nihswitch.TabIndex = 1;
            this.nihswitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.nihswitch_StateChanged);
            // 
            // UCtrlHSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nihswitch);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCtrlHSwitch";
            this.Size = new System.Drawing.Size(125, 89);
            ((System.ComponentModel.ISupportInitialize)(this.nihswitch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NationalInstruments.UI.WindowsForms.Switch nihswitch;
    }
}
