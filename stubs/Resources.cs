// Stands in for the Unity engine's Resources: an asset is the JSON file Resources/<path>.json
// under the program's output folder, holding the asset's public fields.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>
		/// Rows are made without running a constructor, as the engine's serializer does.
		/// </summary>
		class UninitializedContractResolver : DefaultContractResolver
		{
			protected override JsonObjectContract CreateObjectContract(Type objectType)
			{
				JsonObjectContract contract = base.CreateObjectContract(objectType);
				contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(objectType);
				return contract;
			}
		}

		static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			ContractResolver = new UninitializedContractResolver(),
		};

		/// <summary>
		/// Returns null when the asset is missing, as the engine does.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (!File.Exists(file))
			{
				return null;
			}
			T asset = Activator.CreateInstance<T>();
			JsonConvert.PopulateObject(File.ReadAllText(file), asset, Settings);
			return asset;
		}
	}
}
