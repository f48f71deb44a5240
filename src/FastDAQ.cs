using Newtonsoft.Json;
using VFP.Lib;
using VFP.Tools;
