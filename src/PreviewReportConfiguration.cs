/*
 * Holds the settings for a preview report as four independent get/set properties: table names,
 * query text in unformatted form, localization strings and a style sheet. There is no validation
 * and nothing is derived from them.
 */
namespace BrariVan.Business.Administration.BasicAdministrationImpl
{
  internal class PreviewReportConfiguration
  {
    private string[] _tables;

    public string[] Tables
    {
      get { return _tables; }
      set { _tables = value; }
    }

    private string _unformattedQueries;

    public string UnformattedQueries
    {
      get { return _unformattedQueries; }
      set { _unformattedQueries = value; }
    }

    private string _localizationStrings;

    public string LocalizationStrings
    {
      get { return _localizationStrings; }
      set { _localizationStrings = value; }
    }

    private string _styleSheet;

    public string StyleSheet
    {
      get { return _styleSheet; }
      set { _styleSheet = value; }
    }
  }
}
