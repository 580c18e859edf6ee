namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// The pages of the LUCR form, in the order of the template's pages.
/// </summary>
public static class LucrPages
{
    /// <summary>
    /// The page names; a page's index in this list is its page index in the template.
    /// </summary>
    public static readonly string[] PageNames =
    {
        "01_Summary_Front",
        "02_Summary_Back",
        "03_Vehicle_Description",
        "04_Vehicle_Circumstances",
        "05_Vehicle_Commercial",
        "06_Vehicle_Driver",
        "07_Vehicle_Medical",
        "08_Passenger",
        "09_NonMotorist",
        "10_NonVehicularPropertyDamage",
        "11_Train",
        "12_Train2",
        "13_TrainPassenger",
        "14_Witness",
        "15_Diagram",
        "16_Narrative",
        "17_Photos",
        "18_Attachment"
    };
}
