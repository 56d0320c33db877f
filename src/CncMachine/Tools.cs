/*
 * Tools is a list of Tool objects looked up by tool number. A number that matches no entry falls
 * back to tool 0, or to a new default Tool.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CncMachine
{
  public class Tools : List<Tool>
  {
    public Tools Clone()
    {
      Tools tools = new Tools();

      foreach (Tool tool in this)
      {
        tools.Add(tool.Clone());
      }

      return tools;
    }

    public Tools FindByNumber(int num)
    {
      Tools tools = new Tools();
      tools.AddRange(FindAll(delegate(Tool tool){return tool.Number == num;}));

      return tools;
    }

    
    public  Tool GetDefaultTool()
    {
      Tool tool = Find(delegate(Tool tl) { return tl.Number == 0; });
      if (tool == null)
      {
        // This fallback Tool is not added to the list, so each miss returns a separate new
        // instance.
        tool = new Tool();
      }

      return tool;
    }
    
    public  Tool GetTool(int num)
    {
      Tools tools = FindByNumber(num);
      if (tools.Count == 0)
      {
        return GetDefaultTool();
      }
      else
      {
        // When several tools share a number, the first one in list order wins.
        return tools[0];
      }
    }
  }
}
