// Stand-in for Crystal Reports' CrystalDecisions.Shared, a report renderer that no registry
// serves here: the namespace alone, so that FrmMain's using directive compiles. The sales
// report is shown in Frm_Report's grid instead.
namespace CrystalDecisions.Shared
{
}
