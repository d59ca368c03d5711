// Namespaces that MainForm.cs and CustomerForm.cs import; they hold no types of their own.
namespace Dalleno.DokuStore.GUI.Events { }
namespace Dalleno.DokuStore.GUI.Contracts.View { }
namespace Dalleno.DokuStore.GUI.Implementation.View { }
namespace Dalleno.DokuStore.GUI.PresentationModel { }
namespace Dalleno.DokuStore.GUI.Report { }
namespace Dalleno.DokuStore.GUI.Service { }
namespace Dalleno.DokuStore.GUI.Validation { }
namespace Dalleno.DokuStore.GUI.Auxiliary { }
namespace Dalleno.DokuStore.GUI.Core { }
namespace Dalleno.DokuStore.DAL.DataManagers { }
namespace Dalleno.DokuStore.Model.Settings { }
namespace Dalleno.DokuStore.Model.i18n { }
namespace Dalleno.DokuStore.ReportModel.Extension { }
