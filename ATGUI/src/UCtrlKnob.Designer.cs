namespace ATGUI
{
    partial class UCtrlKnob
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
            this.niKnob = new NationalInstruments.UI.WindowsForms.Knob();
            ((System.ComponentModel.ISupportInitialize)(this.niKnob)).BeginInit();
            this.SuspendLayout();
            // 
            // niKnob
            // 
            this.niKnob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.niKnob.InteractionMode = ((NationalInstruments.UI.RadialNumericPointerInteractionModes)((NationalInstruments.UI.RadialNumericPointerInteractionModes.Dragging | NationalInstruments.UI.RadialNumericPointerInteractionModes.SnapToMajorTick)
                        | NationalInstruments.UI.RadialNumericPointerInteractionModes.SnapToMinorTick));
            this.niKnob.Location = new System.Drawing.Point(0, 0);
            this.niKnob.Margin = new System.Windows.Forms.Padding(4);
            this.niKnob.Name = "niKnob";
            this.niKnob.ScaleArc = new NationalInstruments.UI.Arc(90F, -360F);
            this.niKnob.ScaleVisible = false;
            this.niKnob.Size = new System.Drawing.Size(124, 140);
            this.niKnob.TabIndex = 0;
            this.niKnob.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.niKnob_AfterChangeValue);
            // 
            // UCtrlKnob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.niKnob);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UCtrlKnob";
            this.Size = new System.Drawing.Size(124, 140);
            ((System.ComponentModel.ISupportInitialize)(this.niKnob)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private NationalInstruments.UI.WindowsForms.Knob niKnob;
    }
}
