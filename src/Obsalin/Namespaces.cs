// Namespaces that only the page's `using` lines name.
namespace Shared { }
namespace Shared.Enums { }
namespace Shared.Extensions { }
namespace Shared.Globals { }
namespace Shared.Global { }
namespace Shared.UI { }
namespace Obsalin.Completed { }
namespace Obsalin.NEntity { }
namespace Obsalin.NEntity.Ext { }
namespace Obsalin.Shared.Extensions { }
namespace Obsalin.WebView2FeatureTesting { }
namespace Obsalin.WebView2FeatureTesting.FormWithCallBack { }
namespace Obsalin.WebView2FeatureTesting.XYF { }
