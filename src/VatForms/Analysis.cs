/*
 * Hosts a C1OlapGrid in a WinForms user control that COM clients can embed, with a GetData method
 * they can call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using C1.Win.C1FlexGrid;

namespace VatForms
{
    /// <summary>
    /// AutoDual gives COM callers a dual class interface, and ComSourceInterfaces names IAnalysis
    /// as the event source interface.
    /// </summary>
    [ProgId("VatForms.Analysis")]
    [Guid("4B72FC46-C543-4101-80DF-7777848d1357"), ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(IAnalysis))]
    [ComVisible(true)]
    public class Analysis : System.Windows.Forms.UserControl, IAnalysis
    {
        private System.ComponentModel.IContainer components;
        private C1.Win.Olap.C1OlapGrid c1OlapGrid1;

        public Analysis()
        {
            InitializeComponent();            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout let the grid settings apply together
        /// before layout runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Analysis));
            this.c1OlapGrid1 = new C1.Win.Olap.C1OlapGrid();
            ((System.ComponentModel.ISupportInitialize)(this.c1OlapGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1OlapGrid1
            // 
            this.c1OlapGrid1.AllowMerging = AllowMergingEnum.Spill;
            this.c1OlapGrid1.AllowMergingFixed = AllowMergingEnum.Custom;
            this.c1OlapGrid1.ColumnInfo = "10,1,0,0,0,95,Columns:0{Width:95;}\t";
            this.c1OlapGrid1.DrawMode = DrawModeEnum.OwnerDraw;
            this.c1OlapGrid1.Location = new System.Drawing.Point(14, 0);
            this.c1OlapGrid1.Name = "c1OlapGrid1";
            this.c1OlapGrid1.Rows.DefaultSize = 19;
            this.c1OlapGrid1.Size = new System.Drawing.Size(539, 375);
            this.c1OlapGrid1.StyleInfo = resources.GetString("c1OlapGrid1.StyleInfo");
            this.c1OlapGrid1.SubtotalBackground = System.Drawing.Color.Empty;
            this.c1OlapGrid1.TabIndex = 0;
            // 
            // Analysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.c1OlapGrid1);
            this.Name = "Analysis";
            this.Size = new System.Drawing.Size(556, 378);
            ((System.ComponentModel.ISupportInitialize)(this.c1OlapGrid1)).EndInit();
            this.ResumeLayout(false);
        }


    /// <summary>
    /// Returns the same fixed string on every call, whatever the grid holds.
    /// </summary>
    public string GetData()
    {
        return "Hello!";
    }
    }
}
