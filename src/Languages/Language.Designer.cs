namespace My_Fitness_App.Languages {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen vorzunehmen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Language {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Language() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("My_Fitness_App.Languages.Language", typeof(Language).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FitDog ähnelt.
        /// </summary>
        public static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BMI ähnelt.
        /// </summary>
        public static string BMI {
            get {
                return ResourceManager.GetString("BMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BMI-Einordnung: {0} ähnelt.
        /// </summary>
        public static string BMIClassification {
            get {
                return ResourceManager.GetString("BMIClassification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die massives Übergewicht ähnelt.
        /// </summary>
        public static string BMIClassMassiveObesity {
            get {
                return ResourceManager.GetString("BMIClassMassiveObesity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die normal ähnelt.
        /// </summary>
        public static string BMIClassNormal {
            get {
                return ResourceManager.GetString("BMIClassNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übergewicht ähnelt.
        /// </summary>
        public static string BMIClassObesity {
            get {
                return ResourceManager.GetString("BMIClassObesity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die leicht übergewichtig ähnelt.
        /// </summary>
        public static string BMIClassOverweight {
            get {
                return ResourceManager.GetString("BMIClassOverweight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die untergewichtig ähnelt.
        /// </summary>
        public static string BMIClassUnderweight {
            get {
                return ResourceManager.GetString("BMIClassUnderweight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BMI-Verlauf ähnelt.
        /// </summary>
        public static string BMIDevelopment {
            get {
                return ResourceManager.GetString("BMIDevelopment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Untergrenze Optimal ähnelt.
        /// </summary>
        public static string BMIOptimalLower {
            get {
                return ResourceManager.GetString("BMIOptimalLower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Obergrenze Optimal ähnelt.
        /// </summary>
        public static string BMIOptimalUpper {
            get {
                return ResourceManager.GetString("BMIOptimalUpper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BMI-Wert: {0} ähnelt.
        /// </summary>
        public static string BMIValue {
            get {
                return ResourceManager.GetString("BMIValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll ich die eingegebenen Daten vollständig löschen? ähnelt.
        /// </summary>
        public static string CaptureDataInfo {
            get {
                return ResourceManager.GetString("CaptureDataInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer verwalten ähnelt.
        /// </summary>
        public static string CaptureUser {
            get {
                return ResourceManager.GetString("CaptureUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string DeleteUser {
            get {
                return ResourceManager.GetString("DeleteUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Damit werden die Daten vollständig gelöscht.\n\nSOLL DER BENUTZER JETZT WIRKLICH GELÖSCHT WERDEN? ähnelt.
        /// </summary>
        public static string DeleteUserDialog {
            get {
                return ResourceManager.GetString("DeleteUserDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten ändern ähnelt.
        /// </summary>
        public static string EditUser {
            get {
                return ResourceManager.GetString("EditUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum und Gewicht erfassen ähnelt.
        /// </summary>
        public static string InputData {
            get {
                return ResourceManager.GetString("InputData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string InputDate {
            get {
                return ResourceManager.GetString("InputDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewicht ähnelt.
        /// </summary>
        public static string InputWeight {
            get {
                return ResourceManager.GetString("InputWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll das eingegebenem Wert von Gewicht und Datum gespeichert werden? ähnelt.
        /// </summary>
        public static string InputWeightInfo {
            get {
                return ResourceManager.GetString("InputWeightInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist nur ein Benutzer vorhanden. ähnelt.
        /// </summary>
        public static string JustOneUserStored {
            get {
                return ResourceManager.GetString("JustOneUserStored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Body-Mass-Index (BMI) ähnelt.
        /// </summary>
        public static string LegendBMI {
            get {
                return ResourceManager.GetString("LegendBMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewichtskurve ähnelt.
        /// </summary>
        public static string LegendWeight {
            get {
                return ResourceManager.GetString("LegendWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Januar ähnelt.
        /// </summary>
        public static string Month1 {
            get {
                return ResourceManager.GetString("Month1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Oktober ähnelt.
        /// </summary>
        public static string Month10 {
            get {
                return ResourceManager.GetString("Month10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die November ähnelt.
        /// </summary>
        public static string Month11 {
            get {
                return ResourceManager.GetString("Month11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dezember ähnelt.
        /// </summary>
        public static string Month12 {
            get {
                return ResourceManager.GetString("Month12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Februar ähnelt.
        /// </summary>
        public static string Month2 {
            get {
                return ResourceManager.GetString("Month2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die März ähnelt.
        /// </summary>
        public static string Month3 {
            get {
                return ResourceManager.GetString("Month3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die April ähnelt.
        /// </summary>
        public static string Month4 {
            get {
                return ResourceManager.GetString("Month4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mai ähnelt.
        /// </summary>
        public static string Month5 {
            get {
                return ResourceManager.GetString("Month5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Juni ähnelt.
        /// </summary>
        public static string Month6 {
            get {
                return ResourceManager.GetString("Month6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Juli ähnelt.
        /// </summary>
        public static string Month7 {
            get {
                return ResourceManager.GetString("Month7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die August ähnelt.
        /// </summary>
        public static string Month8 {
            get {
                return ResourceManager.GetString("Month8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die September ähnelt.
        /// </summary>
        public static string Month9 {
            get {
                return ResourceManager.GetString("Month9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durch auswählen lassen sich einzelne Punkte anzeigen ähnelt.
        /// </summary>
        public static string MonthDiagramInfo {
            get {
                return ResourceManager.GetString("MonthDiagramInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tipp: Durch auswählen lassen sich einzelne Punkte anzeigen ähnelt.
        /// </summary>
        public static string MonthDiagramInfoBMI {
            get {
                return ResourceManager.GetString("MonthDiagramInfoBMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die keine ähnelt.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte legen Sie einen Benutzer an. ähnelt.
        /// </summary>
        public static string PleaseCreateUserFirst {
            get {
                return ResourceManager.GetString("PleaseCreateUserFirst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählter Benutzer ähnelt.
        /// </summary>
        public static string SelectedUser {
            get {
                return ResourceManager.GetString("SelectedUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie den zu anzeigenden Monat ähnelt.
        /// </summary>
        public static string SelectMonth {
            get {
                return ResourceManager.GetString("SelectMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer auswählen ähnelt.
        /// </summary>
        public static string SelectUser {
            get {
                return ResourceManager.GetString("SelectUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen ähnelt.
        /// </summary>
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geschlecht ähnelt.
        /// </summary>
        public static string Sex {
            get {
                return ResourceManager.GetString("Sex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die weiblich ähnelt.
        /// </summary>
        public static string Sex_Female {
            get {
                return ResourceManager.GetString("Sex_Female", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die männlich ähnelt.
        /// </summary>
        public static string Sex_Male {
            get {
                return ResourceManager.GetString("Sex_Male", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statistik ähnelt.
        /// </summary>
        public static string Statistics {
            get {
                return ResourceManager.GetString("Statistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fuß ähnelt.
        /// </summary>
        public static string UnitSizeFeet {
            get {
                return ResourceManager.GetString("UnitSizeFeet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die m ähnelt.
        /// </summary>
        public static string UnitSizeM {
            get {
                return ResourceManager.GetString("UnitSizeM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit um die Grösse anzuzeigen ähnelt.
        /// </summary>
        public static string UnitToMesureSize {
            get {
                return ResourceManager.GetString("UnitToMesureSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einheit um das Gewicht anzuzeigen ähnelt.
        /// </summary>
        public static string UnitToMesureWeight {
            get {
                return ResourceManager.GetString("UnitToMesureWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die kg ähnelt.
        /// </summary>
        public static string UnitWeightKG {
            get {
                return ResourceManager.GetString("UnitWeightKG", resourceCulture);
            }
        }
        
        public static string UnitWeightPound {
            get {
                return ResourceManager.GetString("UnitWeightPound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geburtsdatum ähnelt.
        /// </summary>
        public static string UserBirthday {
            get {
                return ResourceManager.GetString("UserBirthday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ich möchte die Daten eines neuen Benutzers eintragen ähnelt.
        /// </summary>
        public static string UserBirthdayInfo {
            get {
                return ResourceManager.GetString("UserBirthdayInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Benutzer kann zu jung sein. Bitte überprüfen Sie die Eingaben. ähnelt.
        /// </summary>
        public static string UserIsChildMessage {
            get {
                return ResourceManager.GetString("UserIsChildMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Benutzer kann zu jung sein. Soll sein Alter trotzdem auf 20 Jahre gesetzt werden? ähnelt.
        /// </summary>
        public static string UserIsChildMessageAge {
            get {
                return ResourceManager.GetString("UserIsChildMessageAge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Grösse ist nicht glaubwürdig. Bitte überprüfen Sie Ihre Eingaben. ähnelt.
        /// </summary>
        public static string UserIsToSmallOrBig {
            get {
                return ResourceManager.GetString("UserIsToSmallOrBig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr Name muss min. 5 Zeichen lang sein! ähnelt.
        /// </summary>
        public static string UserNameTooShort {
            get {
                return ResourceManager.GetString("UserNameTooShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grösse ähnelt.
        /// </summary>
        public static string UserSize {
            get {
                return ResourceManager.GetString("UserSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie Ihre Grösse ein. ähnelt.
        /// </summary>
        public static string UserSizeIsNotASize {
            get {
                return ResourceManager.GetString("UserSizeIsNotASize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewichtskontrolle ähnelt.
        /// </summary>
        public static string WeightControl {
            get {
                return ResourceManager.GetString("WeightControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewicht-Verlauf ähnelt.
        /// </summary>
        public static string WeightDevelopment {
            get {
                return ResourceManager.GetString("WeightDevelopment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahr ähnelt.
        /// </summary>
        public static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gewicht Verlauf ähnelt.
        /// </summary>
        public static string YearDevelopment {
            get {
                return ResourceManager.GetString("YearDevelopment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BMI Verlauf ähnelt.
        /// </summary>
        public static string YearDevelopmentBMI {
            get {
                return ResourceManager.GetString("YearDevelopmentBMI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durch auswählen lassen sich einzelne Monate anzeigen ähnelt.
        /// </summary>
        public static string YearDiagramInfo {
            get {
                return ResourceManager.GetString("YearDiagramInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tipp: Durch auswählen lassen sich einzelne Monate anzeigen ähnelt.
        /// </summary>
        public static string YearDiagramInfoBMI {
            get {
                return ResourceManager.GetString("YearDiagramInfoBMI", resourceCulture);
            }
        }
    }
}
