/*
 * Typed wrapper over the embedded report FISSR03.rpt. ResourceName supplies the resource name the
 * ReportClass base uses to find the report layout. The Section properties give shortcuts to the
 * report definition's sections by position. They are hidden from designer serialization and the
 * property browser, so they are only used from code.
 */
#pragma warning disable 1591

namespace FI {
    
    
    /// <summary>
    /// Summary description for FISSR03.
    /// </summary>
    public class FISSR03 : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public FISSR03() {
        }
        
        /// <summary>
        /// The resource name is fixed; assignments are ignored, so this class cannot be pointed at
        /// another .rpt file.
        /// </summary>
        public override string ResourceName {
            get {
                return "FISSR03.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Each Section property indexes ReportDefinition.Sections directly, so all of them assume
        /// FISSR03.rpt keeps at least nine sections in this order.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        /// <summary>
        /// The number in a property's name is not its position: Section10 is the third section
        /// (index 2), not the eleventh.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section10 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Section6 is the fourth section, index 3.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Section3 is the fifth section, index 4.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        /// <summary>
        /// Section7 is the sixth section, index 5.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Section11 is the seventh section, index 6.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section11 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Section4 is the eighth section, index 7.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Section5 is the last section reached here, index 8, so the report needs at least nine
        /// sections.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
    }
}
