/*
 * Stratum plugin that loads one bundled asset from its resources folder at setup and does nothing
 * at runtime.
 */
using BepInEx.Logging;
using Stratum;
using Stratum.Jobs;
using System.Collections;
using System.Linq;

public sealed class Plugin : StratumPlugin {

	public Plugin() { }

	/// <summary>
	/// Load the bundled assets.
	/// </summary>
	public override void OnSetup(IStageContext<Empty> ctx) {
		// The pipeline is built and run at once on the setup stage, reporting through this
		// plugin's logger.
		new AssetPipeline<Empty>(this.Directories.Resources)
			.AddAsset("dll.potatoes.ptnhbgml", "tnhbgmlsosigvls", "sosigvlsyamlfest.yaml")
			.Build<AssetPipeline<Empty>>()
			.Invoke(ctx.Stage, this.Logger);
	}

	/// <summary>
	/// No runtime behaviours.
	/// </summary>
	public override IEnumerator OnRuntime(IStageContext<IEnumerator> ctx) {
		// An empty enumerator ends the runtime coroutine immediately without yielding anything.
		return Enumerable.Empty<object>().GetEnumerator();
	}
}
