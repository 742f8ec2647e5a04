#!/usr/bin/env dotnet
// Stand-in host: BepInEx, Stratum and plugin dll.potatoes.ptnhbgml.
#:include ../src/Plugin.cs
using BepInEx.Logging;
using Stratum;
using System.Collections;

// Runs plugin setup with a stage whose single handler prints the given file's text, then drains
// the runtime enumerator.
var plugin = new Plugin();
plugin.OnSetup(new(new() { [("dll.potatoes.ptnhbgml", "tnhbgmlsosigvls")] = manifest => Console.Write(File.ReadAllText(manifest.FullName)) }));
var runtime = plugin.OnRuntime(new(new()));
while (runtime.MoveNext()) { }

namespace BepInEx.Logging {
	public class ManualLogSource;
}

namespace Stratum {
	public class Empty;
	public class Stage : Dictionary<(string, string), Action<FileInfo>>;
	public record IStageContext<TRet>(Stage Stage);
	public record PluginDirectories(DirectoryInfo Resources);

	public abstract class StratumPlugin {
		public PluginDirectories Directories { get; } = new(new("resources"));
		public ManualLogSource Logger { get; } = new();
		public abstract void OnSetup(IStageContext<Empty> ctx);
		public abstract IEnumerator OnRuntime(IStageContext<IEnumerator> ctx);
	}
}

namespace Stratum.Jobs {
	public class AssetPipeline<TRet>(DirectoryInfo root) {
		Action<Stage, ManualLogSource> jobs = delegate { };

		public AssetPipeline<TRet> AddAsset(string plugin, string name, string path) {
			jobs += (stage, _) => stage[(plugin, name)](new(Path.Combine(root.FullName, path)));
			return this;
		}

		public Action<Stage, ManualLogSource> Build<TJob>() => jobs;
	}
}
