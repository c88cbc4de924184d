using System.Diagnostics.CodeAnalysis;


[assembly: SuppressMessage("StyleCop.CSharp.NamingRules", "SA1309", Justification = "MessageId rule is invalid.")]

[assembly: SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Calvetix.SYLEDOR.ParameterValidation.FileIO.MessageDefine.#.cctor()", Justification = "<保留中>")]
[assembly: SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "Calvetix.SYLEDOR.ParameterValidation.RangeDefine.#LCMSSolutionMModified`1+<>c.<RangeValidate>b__52_1(System.Single,Calvetix.SYLEDOR.ParameterValidation.ValidateUnsafeResult`1<!0>)",
    Justification = "SQCL仕様。コンテキストで開発")]
[assembly: SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.String.Format(System.String,System.Object,System.Object)", Scope = "member", Target = "~M:Calvetix.SYLEDOR.ParameterValidation.RangeDefine.LCMSSolutionMModifiedV2.&lt;RangeValidate&gt;b__56_1(System.String,Calvetix.SYLEDOR.ParameterValidation.ValidateUnsafeResult{System.String})", Justification="<保留中>")]
