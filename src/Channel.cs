using System.Linq;

namespace SopCastRecorder
{
  public class Channel
  {
    public string Name { get; set; }
    public string Address { get; set; }
    public override string ToString()
    {
      return Name;
    }
    /// <summary>
    /// Returns the first channel whose name matches exactly, or null. It throws if Channels has not
    /// yet been filled by GetChannels.
    /// </summary>
    public static string GetAddress(string name)
    {
      var Channels1 = OptionFile.Option1.Channels.Where(p => p.Name == name);
      if (Channels1.Count() > 0)
      {
        return Channels1.First().Address;
      }
      return null;
    }
  }
}
