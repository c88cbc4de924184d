/*
 * Evaluates an arithmetic formula string to a double by recursive descent, resolving names against
 * a chain of functions and a list of mass variables given at construction. GetResult reads the
 * first token and calls Expression, which works down through Term1, Term2 and Factor. Each level
 * consumes the operators of its own precedence and leaves the next unread token in the shared
 * StructToken, which GetToken refills from the FormulaString cursor. Precedence from low to high
 * is + and -, then * and /, then e as a power operator, then brackets, numbers, unary minus,
 * functions and variables. Errors do not stop evaluation: only the first error's code and position
 * are kept, and a value is still returned.
 */
using System;
using System.Collections.Generic;
using Calvetix.LabSolutions.IO.Generic;

namespace Calvetix.LabSolutions.IO.MassDataProc
{
    internal class ParseFormula
    {
        /// <summary>
        /// Head of the function chain, walked through GetNext. When null, no name resolves as a
        /// function.
        /// </summary>
        protected Function _function;

        /// <summary>
        /// Variables are looked up here by exact name. UpdateVariables replaces the list.
        /// </summary>
        protected List<MassVariableFactory.Variable> _variableList;

        /// <summary>
        /// Holds the first error of the current GetResult call. Every place that sets it first
        /// checks that no error is recorded, so later errors never overwrite it.
        /// </summary>
        protected ParseError _errCode;

        /// <summary>
        /// Character index, counted from 0, that the first error refers to.
        /// </summary>
        protected short _errPos;

        public enum ParseError
        {
            NoError = 0,
            INVALID_STRING = 1,
            INVALID_ARG = 2,
            INVALID_FORMULA = 3,
            ZERO_DIVIDE = 4,
        }

        // FormulaString
        internal class FormulaString
        {
            // Member
            private string _lineString;
            /// <summary>
            /// Read position. It only moves forward.
            /// </summary>
            private short _pos;

            public void NextPos(short step = 1)
            {
                _pos += step;
            }

            public short GetPos()
            {
                return _pos;
            }

            /// <summary>
            /// Looks at the character add places ahead. Past the end it returns '\0', which
            /// GetToken turns into the T_NULL end token.
            /// </summary>
            public char Get(short add = 0)
            {
                if (_pos + add > _lineString.Length - 1)
                {
                    return (char)0;
                }
                else
                {
                    return _lineString[_pos + add];
                }
            }

            public FormulaString(string lineString)
            {
                _pos = 0;
                _lineString = lineString;
            }
        }

        // Define
        private enum TTokenType
        {
            T_NULL,
            T_NUMBER,
            T_FUCTION,
            T_VARIABLE,
            T_OPERATOR,
            T_LP,
            T_RP,
            T_LB,
            T_RB,
        }

        /// <summary>
        /// Holds one token of lookahead. value holds a number, or a variable's index given in
        /// parentheses. valuePlus1 holds the index given in square brackets. var and func are set
        /// only for names.
        /// </summary>
        private struct StructToken
        {
            public TTokenType type;
            public char cOper;
            public double value;
            public double valuePlus1;
            public MassVariableFactory.Variable var;
            public Function func;
        }

        // Local const
        private short VARFUNCNAME_MAX = 32;

        /// <summary>
        /// Both factories are optional. Without them no name resolves, and every word in a formula
        /// gives INVALID_STRING.
        /// </summary>
        public
        ParseFormula(
            LSSFunctionFactory funcFactory = null,
            MassVariableFactory varFactory = null)
        {
            _function = null;
            _variableList = null;
            _errCode = 0;
            _errPos = 0;

            if (null != funcFactory)
            {
                _function = funcFactory.GetList();
            }

            if (null != varFactory)
            {
                varFactory.GetList(out _variableList);
            }
        }

        /// <summary>
        /// Resets the error state, so one parser can evaluate many formulas. Example: for "2+3*4",
        /// Term1 forms 12 and Expression adds it to 2, giving 14.
        /// </summary>
        public
        double GetResult(string formula, out ParseError errCode, out short errPos)
        {
            StructToken token = new StructToken();
            FormulaString formulaString = new FormulaString(formula);
            _errCode = 0;
            _errPos = 0;

            GetToken(formulaString, ref token);

            double result = Expression(formulaString, ref token);

            errCode = _errCode;
            errPos = _errPos;

            return result;
        }

        /// <summary>
        /// Drops the current list first, so a null factory leaves the parser with no variables.
        /// </summary>
        public
        void
        UpdateVariables(MassVariableFactory varFactory)
        {
            DeleteVariables();

            if (null != varFactory)
            {
                varFactory.GetList(out _variableList);
            }
        }

        private void
        DeleteVariables()
        {
            _variableList = null;
        }

        /// <summary>
        /// Skips spaces, then fills token from the next lexeme and moves the cursor past it. A
        /// character below 0x20, including the '\0' returned past the end, gives T_NULL without
        /// moving the cursor, so repeated calls at the end keep returning T_NULL.
        /// </summary>
        private
        void
        GetToken(FormulaString Formula, ref StructToken token)
        {
            while (Tool.IsSpace(Formula.Get(0)))
            {
                Formula.NextPos();
            }

            char cwk = Formula.Get(0);
            switch (cwk)
            {
                case '+':
                case '-':
                case '*':
                case '/':
                // An 'e' at the start of a token is always this power operator and never the first
                // letter of a name. Inside a name, 'e' is read as a letter.
                case 'e':
                    token.cOper = Formula.Get(0);
                    token.type = TTokenType.T_OPERATOR;
                    Formula.NextPos();
                    return;

                case '(':
                    token.type = TTokenType.T_LP;
                    Formula.NextPos();
                    return;

                case ')':
                    token.type = TTokenType.T_RP;
                    Formula.NextPos();
                    return;

                case '[':
                    token.type = TTokenType.T_LB;
                    Formula.NextPos();
                    return;

                case ']':
                    token.type = TTokenType.T_RB;
                    Formula.NextPos();
                    return;
            }

            if (cwk < (char)0x20/* ' '*/)
            {
                token.type = TTokenType.T_NULL;
                return;
            }

            // Digits, with any commas skipped, form the whole part; then '.' and more digits add
            // the fraction. Example: "1,234.5" gives 1234, then 1234 + 5/10 = 1234.5, and ".5"
            // gives 0.5. A sign is not part of the number, since Factor handles unary minus.
            if (Tool.IsDigit(cwk) || '.' == cwk)
            {
                token.value = 0;
                token.valuePlus1 = 0;
                token.type = TTokenType.T_NUMBER;

                while (Tool.IsDigit(Formula.Get(0)) || ',' == Formula.Get(0))
                {
                    if (',' == Formula.Get(0))
                    {
                    }
                    else
                    {
                        token.value =
                            (token.value*10)
                            + (Formula.Get(0) - '0');
                    }
                    Formula.NextPos();
                }
                if ('.' == Formula.Get(0))
                {
                    Formula.NextPos();
                    double iDigit = 10;
                    while (Tool.IsDigit(Formula.Get(0)))
                    {
                        token.value +=
                            (
                                (Formula.Get(0) - '0')
                                /
                                iDigit
                            );
                        Formula.NextPos();
                        iDigit *= 10;
                    }
                }
            }
            else
            {
                // Letters and digits form a name. It is tried as a function first and as a
                // variable second, so a name found in both lists resolves to the function.
                string szWord = "";
                short pPos = 0;
                pPos = Formula.GetPos();

                short len = 0;
                while (Tool.IsDigit(Formula.Get(0))
                       || Tool.IsAlpha(Formula.Get(0)))
                {
                    szWord += Formula.Get(0);
                    if (len == VARFUNCNAME_MAX - 1) break;
                    Formula.NextPos();
                }

                if (IsFunction(szWord, ref token))
                {
                }
                else if (IsVariable(szWord, ref token))
                {
                    while (Tool.IsSpace(Formula.Get(0)))
                    {
                        Formula.NextPos();
                    }

                    token.value = 0;
                    token.valuePlus1 = 0;

                    // An optional "(n)" after a variable name goes into value and an optional
                    // "[n]" into valuePlus1; both default to 0. Example: "X(3)[2]" later calls
                    // GetValue(3, 2). Each argument must be a plain number token, so "X(-1)" gives
                    // INVALID_ARG. Spaces are skipped before the parenthesis but not between ')'
                    // and '['.
                    if (Formula.Get(0) == '(')
                    {
                        Formula.NextPos();
                        short pError;
                        pError = Formula.GetPos();

                        StructToken wkToken = new StructToken();
                        GetToken(Formula, ref wkToken);
                        if (wkToken.type != TTokenType.T_NUMBER && _errCode == 0)
                        {
                            _errCode = ParseError.INVALID_ARG;
                            _errPos = pError;
                        }
                        token.value = wkToken.value;

                        GetToken(Formula, ref wkToken);
                        if (wkToken.type != TTokenType.T_RP && _errCode == 0)
                        {
                            _errCode = ParseError.INVALID_ARG;
                            _errPos = Formula.GetPos();
                        }
                    }

                    if (Formula.Get(0) == '[')
                    {
                        Formula.NextPos();
                        short pError;
                        pError = Formula.GetPos();

                        StructToken wkToken = new StructToken();
                        GetToken(Formula, ref wkToken);
                        if (wkToken.type != TTokenType.T_NUMBER && _errCode == 0)
                        {
                            _errCode = ParseError.INVALID_ARG;
                            _errPos = pError;
                        }
                        token.valuePlus1 = wkToken.value;

                        GetToken(Formula, ref wkToken);
                        if (wkToken.type != TTokenType.T_RB && _errCode == 0)
                        {
                            _errCode = ParseError.INVALID_ARG;
                            _errPos = Formula.GetPos();
                            return;
                        }
                    }
                }
                else
                {
                    // An empty word means the current character is none of the known symbols, for
                    // example '%'. The cursor is moved past it so the next call reads on, and
                    // INVALID_FORMULA points at that character.
                    if (0 == szWord.Length)
                    {
                        Formula.NextPos();
                        if (_errCode == 0)
                        {
                            _errCode = ParseError.INVALID_FORMULA;
                            _errPos = pPos;
                            return;
                        }
                    }
                    else
                    {
                        // A name found in neither list is reported as INVALID_STRING at its first
                        // character.
                        if (_errCode == 0)
                        {
                            _errCode = ParseError.INVALID_STRING;
                            _errPos = pPos;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// +, - 
        /// </summary>
        private
        double Expression(FormulaString formula, ref StructToken token)
        {
            // Operators group left to right: "8-3-2" gives (8-3)-2 = 3.
            double retVal = Term1(formula, ref token);
            while (
                token.type == TTokenType.T_OPERATOR
                && (token.cOper == '+' || token.cOper == '-' )
            )
            {
                if (token.cOper == '+')
                {
                    GetToken(formula, ref token);
                    retVal += Term1(formula, ref token);
                }
                else
                {
                    GetToken(formula, ref token);
                    retVal -= Term1(formula, ref token);
                }
            }
            return retVal;
        }

        /// <summary>
        /// *, / 
        /// </summary>
        private
        double Term1(FormulaString formula, ref StructToken token)
        {
            double retVal = Term2(formula, ref token);
            while (
                token.type == TTokenType.T_OPERATOR
                && (token.cOper == '*' || token.cOper == '/')
            )
            {
                if (token.cOper == '*')
                {
                    GetToken(formula, ref token);
                    retVal *= Term2(formula, ref token);
                }
                else if (token.cOper == '/')
                {
                    // ptr is the position just after the '/', and ZERO_DIVIDE reports it. With a
                    // zero divisor the left value is kept: "6/0" returns 6 with ZERO_DIVIDE at
                    // position 2.
                    short ptr = formula.GetPos();
                    GetToken(formula, ref token);
                    double wkCalc = Term2(formula, ref token);
                    if (0 != wkCalc)
                    {
                        retVal /= wkCalc;
                    }
                    else
                    {
                        if (_errCode == 0)
                        {
                            _errCode = ParseError.ZERO_DIVIDE;
                            _errPos = ptr;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// e 
        /// </summary>
        private
        double Term2(FormulaString formula, ref StructToken token)
        {
            // e raises to a power and groups left to right: "2e3e2" is (2^3)^2 = 64. Its right
            // side is a single Factor, so "2e-1" is 2^(-1) = 0.5.
            double retVal = Factor(formula, ref token);
            while (token.type == TTokenType.T_OPERATOR && token.cOper == 'e')
            {
                if (token.cOper == 'e')
                {
                    GetToken(formula, ref token);
                    retVal = System.Math.Pow(retVal, Factor(formula, ref token));
                }
            }
            return retVal;
        }

        private
        double Factor(FormulaString formula, ref StructToken token)
        {
            if (token.type == TTokenType.T_LP)
            {
                GetToken(formula, ref token);

                // An unclosed bracket is reported where the first token inside it ended, for
                // example position 2 for "(1+2".
                short pErrorPos = formula.GetPos();
                double ret = Expression(formula, ref token);

                if (token.type != TTokenType.T_RP && _errCode == 0)
                {
                    _errCode = ParseError.INVALID_FORMULA;
                    _errPos = pErrorPos;
                }

                GetToken(formula, ref token);
                return ret;
            }

            if (token.type == TTokenType.T_NUMBER
                || ( token.type == TTokenType.T_OPERATOR && token.cOper == '-'))
            {
                double ret = 0;
                // Unary minus applies to one Factor only, so it binds tighter than e: "-2e2" is
                // (-2)^2 = 4.
                if (token.type == TTokenType.T_OPERATOR)
                {
                    GetToken(formula, ref token);
                    ret = -Factor(formula, ref token);
                }
                else
                {
                    ret = token.value;
                    GetToken(formula, ref token);
                }
                return ret;
            }

            if (token.type == TTokenType.T_FUCTION)
            {
                Function func;
                func = token.func;
                // The token after the function name is read and passed straight to Factor, so
                // "sqrt(4)" works through its bracket. Factor leaves the token that follows the
                // argument loaded.
                GetToken(formula, ref token);

                // Without a bracket the argument is only the next factor: "f 2*3" passes 2 to f,
                // and Term1 multiplies the result by 3.
                double ret = Factor(formula, ref token);
                ret = func.Calculate(ret);

                return ret;
            }

            if (token.type == TTokenType.T_VARIABLE)
            {
                // The parenthesised index is cast to int and the bracketed one to short, so
                // fractions are dropped: "X(2.7)" asks for index 2.
                double ret = token.var.GetValue(
                    (int)token.value, (short)token.valuePlus1);
                GetToken(formula, ref token);
                return ret;
            }


            // Any other token here, such as an operator in place of an operand or the end of
            // input, gives INVALID_FORMULA one character before the cursor, and 0 is used as the
            // operand. Example: "2*" reports position 1 and returns 0.
            if (_errCode == 0)
            {
                _errCode = ParseError.INVALID_FORMULA;
                _errPos = (short)(formula.GetPos() - 1);
            }

            return 0;
        }

        private
        bool IsFunction(string name, ref StructToken token)
        {
            Function func;
            // Names compare exactly, so case matters.
            for (func = _function; null != func; func = func.GetNext())
            {
                if (name == func.GetName())
                {
                    token.func = func;
                    token.type = TTokenType.T_FUCTION;
                    return true;
                }
            }
            return false;
        }

        private
        bool IsVariable(string name, ref StructToken token)
        {
            if (null == _variableList)
            {
                return false;
            }

            // If several variables share a name, Find returns the first one in the list.
            var wkVar = _variableList.Find(x => x.GetName().Equals(name));
            if (null != wkVar)
            {
                token.var = wkVar;
                token.type = TTokenType.T_VARIABLE;
                return true;
            }

            return false;
        }
    }
}
