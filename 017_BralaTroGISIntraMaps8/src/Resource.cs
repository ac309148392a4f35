namespace MyData.GIS.IntraMaps8
{
	/// <summary>
	///   Klasa zasobu s siln typizac, do wyszukiwania textw lokalizowanych itd.
	/// </summary>
	// Ta klasa zostaa wygenerowana przez narzdzie StronglyTypedResourceBuilder
	// klasa za pomoc narzdzia takiego jak ResGen lub Visual Studio.
	// Aby doda lub usun czonka, nale zedytowa plik .ResX, a nastpnie
	// ponownie uruchomi narzdzie ResGen z opcj /str lub ponownie utwrz
	// projekt programu VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resource
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resource()
		{
		}
		/// <summary>
		///   Zwraca wystpienie ResourceManager uywane przez t klas.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The manager is created on first use and cached; two threads racing here may each
				// build one, and the last assignment wins, which is harmless.
				if (object.ReferenceEquals(resourceMan, null))
				{
					global::System.Resources.ResourceManager temp;
					// The base name must match the embedded .resx name, or every lookup finds
					// nothing.
					temp = new global::System.Resources.ResourceManager("MyData.GIS.IntraMaps8.Resource", typeof(Resource).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		/// <summary>
		///   Przesania waciwo CurrentUICulture bieccego wtku dla wszystkich
		///   przypadkw tumaczenia zasobw przy uyciu tej silnie typizowanej klasy zasobw.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				// Null means lookups fall back to the current thread's CurrentUICulture.
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		/// <summary>
		///   Wyszukuje lokalizowan ikon podobn do (Ikona).
		/// </summary>
		internal static global::System.Drawing.Icon IntraMaps
		{
			get
			{
				// The cast fails if the "IntraMaps" entry is ever stored as something other than
				// an icon.
				object obj = ResourceManager.GetObject("IntraMaps", resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
	}
}
