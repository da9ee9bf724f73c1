/*
 * Plain holder for five descriptive text values about the software, each a property over a private
 * field with no checks.
 */
using System.Runtime.CompilerServices;


namespace MilaVo 
{
  public class SoftInfo
  {
    public string SoftName 
    {
      get 
      {
        return this._softName;
      }
      set 
      {
        this._softName = value;
      }
    }
    public string SoftVersion 
    {
      get 
      {
        return this._softVersion;
      }
      set
      {
        this._softVersion = value;
      }
    }
    public string SoftCompany 
    {
      get 
      {
        return this._softCompany;
      }
      set
      {
        this._softCompany = value;
      }
    }
    public string SoftState 
    {
      get 
      {
        return this._softState;
      }
      set
      {
        this._softState = value;
      }
    }
    public string SoftAbout 
    {
      get 
      {
        return this._softAbout;
      }
      set
      {
        this._softAbout = value;
      }
    }
    /// <summary>
    /// The fields start as empty strings, so an unset property reads as empty rather than null.
    /// </summary>
    private string _softName = "";
    private string _softVersion = "";
    private string _softCompany = "";
    private string _softState = "";
    private string _softAbout = "";
  }
}
