/*
 * Turns a template into a runnable script. GenerateScript collects the ScriptInfo entries and
 * builds a CodeDOM compile unit. CompileScript compiles that unit in memory, and GetSource prints
 * it; both need GenerateScript to have run first. CreateScriptInstance then instantiates the
 * compiled class, fills its control fields and wires its handlers to the controls' events.
 * Handlers are found again by a name built from their index in scripts, so the list must not
 * change between generating and instantiating.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.Reflection;
using JalveVex.Basics.Utils;
using JalveVex.Reporting.Components;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Rendering
{
    // Builds the report script of a template: one class derived from ReportScriptBase with a
    // field for every named control, the document's CommonScript, and one handler per ScriptInfo
    // (aggregate statements, then the data bindings "control.Property = expression", then the
    // script text). The class is compiled in the document's script language, instantiated, and
    // its handlers are attached to the events of the template's controls.
    public class ScriptGenerator
    {
        private const string NamespaceName = "JalveVexReportScript";
        private const string ClassName = "ReportScript";

        private Document document;
        private ScriptInfoCollection scripts = new ScriptInfoCollection();
        /// <summary>
        /// Field name to control, filled by AddFields and used by CreateScriptInstance to set each
        /// generated field on the new instance.
        /// </summary>
        private Hashtable fields = new Hashtable();
        private CodeCompileUnit unit;
        /// <summary>
        /// Null until CompileScript runs, and also when the template has no code;
        /// CreateScriptInstance keys on that.
        /// </summary>
        private CompilerResults compilerResults;

        public ScriptGenerator(Document document)
        {
            this.document = document;
        }

        public ScriptInfoCollection Scripts
        {
            get { return scripts; }
        }

        public CompilerResults CompilerResults
        {
            get { return compilerResults; }
        }

        private bool HasCode
        {
            get { return scripts.Count != 0 || (document.CommonScript != null && document.CommonScript.Trim() != string.Empty); }
        }

        public void GenerateScript()
        {
            // Both lists are cleared, so running GenerateScript again does not duplicate handlers
            // or fields.
            scripts.Clear();
            fields.Clear();
            document.GetScripts(scripts);

            CodeNamespace ns = new CodeNamespace(NamespaceName);
            foreach (string imp in new string[] { "System", "System.Data", "System.Drawing", "JalveVex.Reporting.DOM", "JalveVex.Reporting.Rendering" })
                ns.Imports.Add(new CodeNamespaceImport(imp));
            // Document imports come after the defaults; blank entries are skipped.
            foreach (string imp in document.Imports)
                if (imp.Trim() != string.Empty)
                    ns.Imports.Add(new CodeNamespaceImport(imp.Trim()));

            CodeTypeDeclaration cls = new CodeTypeDeclaration(ClassName);
            cls.BaseTypes.Add(new CodeTypeReference(typeof(ReportScriptBase)));
            ns.Types.Add(cls);

            // The constructor only forwards document, dataObjects and engine to ReportScriptBase,
            // in the order CreateScriptInstance passes them.
            CodeConstructor ctor = new CodeConstructor();
            ctor.Attributes = MemberAttributes.Public;
            ctor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(Document), "document"));
            ctor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(ObjectPointerCollection), "dataObjects"));
            ctor.Parameters.Add(new CodeParameterDeclarationExpression(typeof(RenderEngine), "engine"));
            ctor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("document"));
            ctor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("dataObjects"));
            ctor.BaseConstructorArgs.Add(new CodeArgumentReferenceExpression("engine"));
            cls.Members.Add(ctor);

            foreach (Page p in document.Pages)
                AddFields(cls, p);

            if (document.CommonScript != null && document.CommonScript.Trim() != string.Empty)
                cls.Members.Add(new CodeSnippetTypeMember(document.CommonScript));

            for (int i = 0; i < scripts.Count; i++)
                cls.Members.Add(CreateHandler(scripts[i], i));

            unit = new CodeCompileUnit();
            unit.Namespaces.Add(ns);
        }

        private void AddFields(CodeTypeDeclaration cls, ReportControl control)
        {
            string name = control.Name;
            // A control gets a field only if its name is non-empty, not already used, a valid
            // identifier, and not a member of ReportScriptBase. With duplicate names only the
            // first control found gets a field, and children are still visited.
            if (name != string.Empty && !fields.ContainsKey(name)
                && CodeGenerator.IsValidLanguageIndependentIdentifier(name)
                && typeof(ReportScriptBase).GetMember(name).Length == 0)
            {
                CodeMemberField f = new CodeMemberField(control.GetType(), name);
                f.Attributes = MemberAttributes.Public;
                cls.Members.Add(f);
                fields[name] = control;
            }
            IContainerControl container = control as IContainerControl;
            if (container != null)
                foreach (ReportControl c in container.Controls)
                    AddFields(cls, c);
        }

        private static string HandlerName(ScriptInfo info, int index)
        {
            // The index keeps names unique when several controls handle the same event: entry 3
            // for "BeforePrint" is "Script3_BeforePrint".
            return "Script" + index + "_" + info.EventName;
        }

        private CodeMemberMethod CreateHandler(ScriptInfo info, int index)
        {
            CodeMemberMethod m = new CodeMemberMethod();
            m.Name = HandlerName(info, index);
            m.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            m.Parameters.Add(new CodeParameterDeclarationExpression(typeof(object), "sender"));
            m.Parameters.Add(new CodeParameterDeclarationExpression(info.EventArgType, "e"));
            if (info.Statements != null)
                m.Statements.AddRange(info.Statements);
            if (info.Bindings != null)
            {
                // The binding target is sender cast to the control's runtime type, so properties
                // declared only on that subclass can be assigned.
                CodeExpression target = new CodeCastExpression(info.Control.GetType(), new CodeArgumentReferenceExpression("sender"));
                foreach (ReportDataBinding b in info.Bindings)
                {
                    // Bindings without a property or an expression are silently skipped.
                    if (b.PropertyName == string.Empty || b.Expression == string.Empty)
                        continue;
                    PropertyInfo pi = info.Control.GetType().GetProperty(b.PropertyName);
                    if (pi == null)
                        throw new InvalidOperationException("Bound property " + b.PropertyName + " not found in " + info.Control.GetType().Name);
                    // The expression is pasted in as source text, so it must be valid in the
                    // document's language. For an int property, expression E becomes
                    // (int)Convert.ChangeType(E, typeof(int)).
                    CodeExpression value = new CodeSnippetExpression(b.Expression);
                    // Anything else than object goes through Convert.ChangeType to the property's type.
                    if (pi.PropertyType != typeof(object))
                        value = new CodeCastExpression(pi.PropertyType,
                            new CodeMethodInvokeExpression(new CodeTypeReferenceExpression(typeof(Convert)), "ChangeType",
                                value, new CodeTypeOfExpression(pi.PropertyType)));
                    m.Statements.Add(new CodeAssignStatement(new CodePropertyReferenceExpression(target, b.PropertyName), value));
                }
            }
            // Script text comes last, so it sees the aggregate results and the bound values
            // already assigned.
            if (info.ScriptText != null && info.ScriptText.Trim() != string.Empty)
                m.Statements.Add(new CodeSnippetStatement(info.ScriptText));
            return m;
        }

        private CodeDomProvider CreateProvider()
        {
            switch (document.ScriptLanguage)
            {
                case ScriptLanguage.CSharp:
                    return new Microsoft.CSharp.CSharpCodeProvider();
                case ScriptLanguage.VisualBasicNET:
                    return new Microsoft.VisualBasic.VBCodeProvider();
                default:
                    // Any other language needs a CodeDomProvider type named by
                    // CustomLanguageProvider, created with its parameterless constructor.
                    Type t = TypeUtils.FindType(document.CustomLanguageProvider);
                    if (t == null)
                        throw new InvalidOperationException("Can't find language provider " + document.CustomLanguageProvider);
                    return (CodeDomProvider)Activator.CreateInstance(t);
            }
        }

        // The source of the script class in the document's language.
        public string GetSource()
        {
            using (CodeDomProvider provider = CreateProvider())
            {
                System.IO.StringWriter sw = new System.IO.StringWriter();
                // Uses the unit from the last GenerateScript call.
                provider.GenerateCodeFromCompileUnit(unit, sw, new CodeGeneratorOptions());
                return sw.ToString();
            }
        }

        public void CompileScript()
        {
            compilerResults = null;
            // A template without any script needs no compiler.
            if (!HasCode)
                return;
            CompilerParameters cp = new CompilerParameters();
            cp.GenerateInMemory = true;
            cp.GenerateExecutable = false;
            foreach (string r in new string[] { "System.dll", "System.Data.dll", "System.Drawing.dll", "System.Xml.dll", "System.Windows.Forms.dll" })
                cp.ReferencedAssemblies.Add(r);
            // The assembly holding this class is referenced so the script can use ReportScriptBase
            // and the DOM types.
            cp.ReferencedAssemblies.Add(typeof(ScriptGenerator).Assembly.Location);
            using (CodeDomProvider provider = CreateProvider())
                compilerResults = provider.CompileAssemblyFromDom(cp, unit);
            // compilerResults is kept even on failure, and ScriptException carries it so callers
            // can show the errors.
            if (compilerResults.Errors.HasErrors)
                throw new ScriptException(compilerResults);
        }

        public object CreateScriptInstance(ObjectPointerCollection objects, RenderEngine engine)
        {
            // Without compiled code a plain ReportScriptBase is returned and no handlers are
            // attached.
            if (compilerResults == null)
                return new ReportScriptBase(document, objects, engine);
            Type type = compilerResults.CompiledAssembly.GetType(NamespaceName + "." + ClassName);
            object instance = Activator.CreateInstance(type, new object[] { document, objects, engine });
            foreach (DictionaryEntry f in fields)
                type.GetField((string)f.Key).SetValue(instance, f.Value);
            for (int i = 0; i < scripts.Count; i++)
            {
                ScriptInfo info = scripts[i];
                EventInfo ev = info.Control.GetType().GetEvent(info.EventName);
                if (ev == null)
                    throw new InvalidOperationException("Event " + info.EventName + " not found in " + info.Control.GetType().Name);
                // The delegate is bound to the instance method by the same name CreateHandler
                // produced, so EventDelegateType must fit the (object, EventArgType) signature.
                Delegate d = Delegate.CreateDelegate(info.EventDelegateType, instance, HandlerName(info, i));
                ev.AddEventHandler(info.Control, d);
            }
            return instance;
        }
    }
}
