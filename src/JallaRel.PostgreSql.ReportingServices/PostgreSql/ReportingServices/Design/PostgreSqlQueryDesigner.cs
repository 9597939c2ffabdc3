using System.ComponentModel.Design;
using System.Windows.Forms;
using Microsoft.ReportingServices.QueryDesigners;
using Microsoft.ReportingServices.UI;
using Microsoft.ReportingServices.DataProcessing;

namespace JallaRel.PostgreSql.ReportingServices.Design
{
#if VISUAL_DESIGNER_SUPPORTED
  [SupportedCommandType(CommandType.Text)]
  [SupportedCommandType(CommandType.StoredProcedure)]
  [ConnectionType(ConnectionTypes.Relational)]
  [DesignerConfigurationType(DesignerConfigurationTypes.VisualQueryDesigner)]
#else
	[SupportedCommandType(CommandType.Text)]
	[SupportedCommandType(CommandType.StoredProcedure)]
	[ConnectionType(ConnectionTypes.Relational)]
#endif
  public class PostgreSqlQueryDesigner : Microsoft.ReportingServices.QueryDesigners.VDTQueryDesigner
  {
    
    public override bool InitializeQueryDesigner()
    {
      // If there isn't a connection yet then just return
      if (this.m_command == null)
        return false;

      // Check for the command type.
      switch (this.m_command.CommandType)
      {
        case CommandType.Text:
          return InitQueryDesigner();
        case CommandType.TableDirect:
        case CommandType.StoredProcedure:
          return base.InitializeStoredProcQueryDesigner();
      }

      return false;      
    }
    
  }
}
