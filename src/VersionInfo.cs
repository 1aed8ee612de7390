/// <summary>
/// Build constants as strings: revision, its thousands quotient and remainder, build host and
/// combined description.
/// </summary>
struct VersionInfo 
{
  public const string SvnVersion = "124576";
  public const string Hostname = "buildhost.example";
  public const string SvnBaseVersion = "124576";
  public const string SvnBaseVersionDiv = "124";
  public const string SvnBaseVersionMod = "576";
  public const string Descr = "buildhost.example / vs2019 / 124576";
}
