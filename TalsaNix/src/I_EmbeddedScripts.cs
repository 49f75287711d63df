using System;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Reflection;
using System.Data;
using System.Data.Common;
using EmbeddedScriptInterface;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Data.Sql;
using System.Data.OleDb;
using System.Data.Odbc;

namespace TalsaNix
{
	public class I_EmbeddedScripts
	{
		private static SortedDictionary<String, Assembly> listOfCompiledScripts = new SortedDictionary<String, Assembly>();
		public static string csScriptDefaultCode = Properties.Resources.EmbeddedScriptNewCode;

		//объявление скрытого контента
		public const string csSriptNamePrefix = "cs:"; // это обязательный префикс для всех пользовательских скриптов
		/// <summary>
		/// A name is the prefix followed by one or more letters, digits, underscores or hyphens;
		/// for example "[[cs:Greeting-1]]" matches and yields the name "cs:Greeting-1".
		/// </summary>
		const string csScriptRegExPatern= @"\[\[" + csSriptNamePrefix + @"(\w|\-)+\]\]"; // пользовательский скрипт в письме обрамляется двойными квадратными скобками

		#region Абстрактный интерфейс к данным канала рассылки и подписчика
		static DataRow _dataRowCampaign;
		static DbDataReader _dataRowSubscriber;

		/// <summary>
		/// Содержит доступ к текущей записи канала
		/// </summary>
		public static DataRow DataRowCampaign {
			get { return I_EmbeddedScripts._dataRowCampaign; }
			set { I_EmbeddedScripts._dataRowCampaign = value; }
		}

		/// <summary>
		/// Содержит доступ к текущей записи подписчика
		/// </summary>
		public static DbDataReader DataRowSubscriber {
			get { return I_EmbeddedScripts._dataRowSubscriber; }
			set { I_EmbeddedScripts._dataRowSubscriber = value; }
		}
		#endregion

		#region Методы для работы с пользовательскими скриптами
		/// <summary>
		/// Этот метод вызывается перед вплетением результата работы пользовательского скрипта в тело письма.
		/// Он должен возвратить строку, которая получается положительным или отрицательным результатом работы скрипта.
		/// 
		/// Результат преобразования сохраняется в ER.stringResult. В случае ошибки, результат будет равен "".
		/// 
		/// </summary>
		public static EScriptResult EScript_GetResult(string scriptName)
		{
			EScriptResult ER = new EScriptResult();  // результат

			// A name absent from the dictionary is an error with a message; a present but null
			// entry fails without adding a message.
			if (listOfCompiledScripts.ContainsKey(scriptName)) {
				if (listOfCompiledScripts[scriptName]!=null) {
					try {
						// пытаемся запустить сценарий с именем scriptName на выполнение
						ER.stringResult = RunEmbeddedScript(listOfCompiledScripts[scriptName]);
						ER.withoutErrors = true;
					} catch (Exception ScriptException) {
						ER.stringResult = "";
						ER.withoutErrors = false;
						
						string tmpErrorMessage = ScriptException.Message;
						// Renames the internal parameter names in the message to the names users
						// write in snippets, Address and Campaign.
						tmpErrorMessage = tmpErrorMessage.Replace("Table_Subscriber","Address");
						tmpErrorMessage = tmpErrorMessage.Replace("Table_Campaign","Campaign");
						Exception exception = new Exception(string.Format(Properties.Resources.EmbScriptRunError, scriptName) + Environment.NewLine + tmpErrorMessage);
						ER.exceptionListOfSripts.Add(exception);
						
						// Returns at once with an empty result, so the caller leaves this
						// placeholder untouched.
						return ER;
					}
				} else {
					ER.stringResult = "";
					ER.withoutErrors = false;
				}


			} else {
				ER.stringResult = "";
				ER.withoutErrors = false;
				Exception exception = new Exception(string.Format(Properties.Resources.EmbScriptIsNotDefined, scriptName));
				ER.exceptionListOfSripts.Add(exception);
			}

			return ER;
		}


		/// <summary>
		/// Этот метод вызывается в методе I_EmbeddedScripts.EScript_GetResult.
		/// Он запускает скомпилированный скрипт на выполнение и
		/// возаращает результат работы скрипта пользователя.
		/// </summary>
		static string RunEmbeddedScript(Assembly script) {
			string res = "";

			foreach (var currentType in script.GetExportedTypes()) {// получаем список всех типов
				foreach (var currentInterface in currentType.GetInterfaces()) {// получаем все интерфейсы текущего типа
					// Only a type implementing EmbededScriptTypeDB directly or through a base is
					// run; if several exported types qualify, each is run and the last one's
					// result wins.
					if (currentInterface == typeof(EmbededScriptTypeDB)) { // ищем интерфейс, унаследованный  EmbeddedScriptInterface.EmbededScriptTypeDB
						// теперь мы знаем, что текущий тип наследован от EmbeddedScriptInterface.EmbededScriptTypeDB
						// находим конструктор по умолчанию(без параметров)
						ConstructorInfo constructor = currentType.GetConstructor(Type.EmptyTypes);
						if (constructor!=null && constructor.IsPublic) {
							// запускаем сценарий
							EmbededScriptTypeDB script2run = constructor.Invoke(null) as EmbededScriptTypeDB;
							if (script2run!=null) {
								string tmpResultString;
								// The snippet sees whatever campaign row and subscriber reader are
								// current in the static properties, so they must be set for the
								// recipient before InsertScriptResults is called.
								script2run.RunScript(DataRowCampaign,DataRowSubscriber,out tmpResultString);
								res = tmpResultString;
							}
						}
					}
				}
			}
			// Этот проход по циклам в script необходим, чтобы вычислить тип в нашей сборке реализующей динамический интерфейс EmbeddedScriptInterface.EmbededScriptTypeDB
			// И запустить на выполнение метод RunScript

			return res;
		}


		/// <summary>
		/// Компилирует исходный код пользовательского сценария в сборку в памяти.
		/// </summary>
		static CompilerResults CompileCode(string code) {
			CompilerResults res;
			CSharpCodeProvider provider = new CSharpCodeProvider();
			CompilerParameters parameters = new CompilerParameters();

			parameters.GenerateExecutable = false;
			parameters.GenerateInMemory = true;
			// The running assembly is referenced so the snippet can see EmbededScriptTypeDB; the
			// snippet can use only the listed framework assemblies.
			parameters.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);
			parameters.ReferencedAssemblies.Add("System.dll");
			parameters.ReferencedAssemblies.Add("System.Data.dll");
			parameters.ReferencedAssemblies.Add("System.Xml.dll");

			res = provider.CompileAssemblyFromSource(parameters, code);

			bool haveErrors = res.Errors.HasErrors;
			bool haveWarnings = res.Errors.HasWarnings;

			return res;
		}
		#endregion


		#region Функции работы с пользовательскими скриптами для многопоточности в EmailMultithreadCrawling и UCSerOper
		/// <summary>
		/// Этот метод вызывается в Inner_TemplateFunction_SetParameters, а так же заполняется как только переменная ListOfEmbeddedScripts пустая (=="")
		/// </summary>
		public static List<String> GetListOfEmbeddedScriptsInString(string inputString) {
			string tmpString = "";
			List<String> res = new List<string>();

			Regex regex = new Regex(csScriptRegExPatern);
			foreach (Match match in regex.Matches(inputString)) {
				tmpString = match.ToString();
				// Strips the brackets to get the bare name; the name pattern allows no brackets,
				// so only the outer ones are removed.
				tmpString = tmpString.Replace("[", "");
				tmpString = tmpString.Replace("]", "");
				// Duplicates are dropped so each script runs once per text, and sorting gives a
				// stable order regardless of where the placeholders appear.
				if (!res.Contains(tmpString)) {
					res.Add(tmpString);
				}
			}

			res.Sort();
			return res;
		}

		/// <summary>
		/// Определяет список всех имен пользовательских сценариев в теме письма и его теле.
		/// Этот метод вызывается в DataGeneration_getData
		/// </summary>
		public static List<String> GetListOfEmbeddedScriptsInEmail(string subject, string plainText, string sourceHTML) {
			// Names from subject, plain text and HTML are merged without repeats and sorted, so
			// the list depends only on which scripts the e-mail uses.
			List<String> listOfNames1 = new List<string>();
			List<String> listOfNames2 = new List<string>();

			// имена пользовательских сценариев преобразуем в список строк
			listOfNames1 = GetListOfEmbeddedScriptsInString(subject);
			foreach (var tmpScriptName in listOfNames1) {
				if (!listOfNames2.Contains(tmpScriptName)) {
					listOfNames2.Add(tmpScriptName);
				}
			}
			listOfNames1 = GetListOfEmbeddedScriptsInString(plainText);
			foreach (var tmpScriptName in listOfNames1) {
				if (!listOfNames2.Contains(tmpScriptName)) {
					listOfNames2.Add(tmpScriptName);
				}
			}
			listOfNames1 = GetListOfEmbeddedScriptsInString(sourceHTML);
			foreach (var tmpScriptName in listOfNames1) {
				if (!listOfNames2.Contains(tmpScriptName)) {
					listOfNames2.Add(tmpScriptName);
				}
			}

			// так в списке сценариев содержаться все сценарии которые имеют отношение ТОЛЬКО к текущей рассылке
			// и не содержатся сценариии, которые используются другими рассылками, то список необходимо отсортировать

			listOfNames2.Sort();

			return listOfNames2;
		}

		/// <summary>
		///Преобразует список сценариев в строку для сохранения в таблицу Campaigns
		/// </summary>
		public static string SaveListOfEmbeddedScriptsToString(List<String> listOfEmbeddedScripts) {
			string res = "";
			
			foreach (var scriptName in listOfEmbeddedScripts) {
				// Each name is written back inside double brackets with a trailing space, for
				// example "[[cs:A]] [[cs:B]] ", so the string can be read again with
				// GetListOfEmbeddedScriptsInString.
				res = res + "[["+scriptName+"]] ";
			}
			
			if (res.Length>0) {
				res = res ?? "";
			}
			
			return res;
		}
		#endregion

		#region Функции для работы с пользовательскими скриптами


		/// <summary>
		///Формирует исходный код пользовательского скрипта в контексте класса и пространства имен к запуску
		/// </summary>
		static string PrepareFullScriptSourceCode(string shortSourceCode) {
			string res;
			
			// The snippet is pasted as the body of RunScript, which has an out parameter, so it
			// must assign result on every path or compilation fails; SAddress and SCampaign read a
			// field as text from the current subscriber and campaign rows.
			res = "using System; using System.Text; using System.Collections.Generic; using System.Data; using System.Data.Common; namespace EmbeddedScriptInterface { " +
				"    public class CsScript : EmbeddedScriptInterface.EmbededScriptTypeDB " +
				"    { "+
				"        DataRow drCampaign; DbDataReader drAddress ;" +
				"        private string SAddress(string fieldName)" +
				"        { "+
				"          return drAddress[fieldName].ToString();" +
				"        }" +
				"        " +
				"        private string SCampaign(string fieldName)" +
				"        { "+
				"          return drCampaign[fieldName].ToString();" +
				"        }" +
				"        " +
				"        public void RunScript(DataRow Campaign, DbDataReader Address ,out string result) " +
				"        { " +
				"          drCampaign = Campaign; drAddress = Address; "+
				"            " + shortSourceCode +
				"        }" +
				"    } " +
				"} ";

			return res;
		}

		/// <summary>
		/// Этот метод вызывается из Inner_TemplateFunction_VerifyExistenceOfEmbeddedScripts
		/// Всегда возвращает true.
		/// </summary>
		public static bool VerifyExistenceOfScript(string scriptName) {
			return true;
		}
		
		/// <summary>
		/// Этот метод вызывается в рассылке из ScriptVerifyAndCompilation.
		/// Проверяет синтаксис пользовательского сценария.
		/// Возаращет список ошибок, в случае их наличия.
		/// </summary>
		public static CompilerErrorCollection VerifySntaxOfSourceCode(string shortSourceCode) {
			CompilerResults ER;
			string codeString = PrepareFullScriptSourceCode(shortSourceCode);

			// первоначальная компиляция только для проверки на синтаксические ошибки.
			ER = CompileCode(codeString);

			return ER.Errors;
		}

		/// <summary>
		///К имени пользовательского скрипта автоматически дописывается префикс cs
		/// </summary>
		public static string ScriptNameCorrecting(string scriptName) {
			// проверяем, есть ли у нас префикс скрипта
			if (scriptName.IndexOf(csSriptNamePrefix, 0, StringComparison.OrdinalIgnoreCase) == 0) {
				// если да, то удаляем
				scriptName = scriptName.Remove(0, csSriptNamePrefix.Length);
			}

			// все равно добавляем префикс к имени скрипта.
			return csSriptNamePrefix + scriptName;
		}


		/// <summary>
		///Проверяет корректность имени сценария
		/// </summary>
		public static bool IsScriptNameCorrect(string scriptName) {
			Regex regex = new Regex(csScriptRegExPatern);

			// The name is wrapped in brackets and checked against the pattern; IsMatch is not
			// anchored, so a longer string containing a valid placeholder also passes.
			if (regex.IsMatch("[[" + scriptName + "]]")) {
				return true;
			}
			return false;
		}

		/// <summary>
		///Этот метод вызывается из панели SenderEmailNotificationForm.NewEmbeddedScript
		///Подбирает по очереди имя нового пользовательского скрипта с префиксом cs:, которое еще не занято
		/// </summary>
		public static string GetNewEmbeddedScriptName() {
			string res = "";

			// Tries suffixes 1 through 99; if all are taken the last tried name, ending in 99, is
			// returned even though it is in use.
			for (int i=1; i<100; i++) {
				res = csSriptNamePrefix + Properties.Resources.EmbeddedScriptNewScriptName + i.ToString();
				if (Program.FormMain.bindingSourceEmbeddedScript.Find("Set_Name", res) == -1) {
					break;
				}
			}

			return res;
		}

		/// <summary>
		/// Этот метод вызывается в InnerSender_CrawlingMessage в момент отправки пользовательского письма на конечный адрес.
		/// Он заменяет в письме пользовательский сценарий на его результат выполнения.
		/// </summary>
		public static EScriptResult InsertScriptResults(string sourceText) {
			EScriptResult result = new EScriptResult();

			// An empty or null text returns the default result unchanged, without looking up any
			// script.
			if (string.IsNullOrEmpty(sourceText)) {
				return result;
			}

			List<String> listOfCurrentEmbeddedScripts = GetListOfEmbeddedScriptsInString(sourceText);

			EScriptResult ER;
			string res = sourceText;
			foreach (var scriptName in listOfCurrentEmbeddedScripts) {
				// для каждого имени сценария получаем результат из памяти.
				ER = EScript_GetResult(scriptName);
				if (ER.withoutErrors) {
					// Replaces every occurrence of the placeholder, so a script used twice in one
					// text runs once and both places get the same output; a failed script leaves
					// its placeholder in the text.
					res = res.Replace("[["+scriptName+"]]", ER.stringResult);
				} else {
					result.withoutErrors = false;
					result.exceptionListOfSripts.AddRange(ER.exceptionListOfSripts);
				}
			}
			
			result.stringResult = res;
			return result;
		}

		/// <summary>
		/// Эту функцию необходимо вызывать до начала рассылки в ValidationOfDataRegardingModification
		/// Она компилирует все пользовательские скрипты и сохраняет их в памяти.
		/// </summary>
		public static List<Exception> EmbeddedScriptsPrepare(List<String> scriptNames, DataTable tableEmbeddedScriptSourceCodes) {
			// The compiled set is rebuilt from scratch, so a name not in scriptNames later reports
			// as not defined, and a name that failed to compile also reports as not defined in
			// EScript_GetResult.
			listOfCompiledScripts.Clear();
			List<Exception> exceptionsList = new List<Exception>();

			DataRow drCurrentScript;
			String currentScriptSource = "";
			CompilerResults ER;
			Exception Ex;
			foreach (var scriptName in scriptNames) {
				drCurrentScript = null;
				// Rows marked deleted are skipped, since reading their fields would throw; the
				// first live row whose Set_Name equals the name exactly is used.
				foreach (DataRow scriptRow in tableEmbeddedScriptSourceCodes.Rows) {
					if (scriptRow.RowState != DataRowState.Deleted) {
						if (scriptRow["Set_Name"].ToString() == scriptName) {
							drCurrentScript = scriptRow;
							break;
						}
					}
				}
			
				if (drCurrentScript != null) {
					currentScriptSource = drCurrentScript["Set_Value"].ToString();
					// An empty source is reported the same way as a missing row.
					if (!string.IsNullOrEmpty(currentScriptSource)) {
						currentScriptSource = PrepareFullScriptSourceCode(currentScriptSource);
						ER = CompileCode(currentScriptSource);
						if (ER.Errors.HasErrors) {
							Ex = new Exception(string.Format(Properties.Resources.EmbScriptCompileError, scriptName));
							exceptionsList.Add(Ex);
						} else {
							//добавляем в словарь новую строку - это имя скрипта и его скомпилированный ассембли
							listOfCompiledScripts.Add(scriptName, ER.CompiledAssembly);
						}
					} else {
						Ex = new Exception(string.Format(Properties.Resources.EmbScriptWithoutSC, scriptName));
						exceptionsList.Add(Ex);
					}
				} else {
					Ex = new Exception(string.Format(Properties.Resources.EmbScriptWithoutSC, scriptName));
					exceptionsList.Add(Ex);
				}
			}

			return exceptionsList;
		}
		#endregion
	}
}
