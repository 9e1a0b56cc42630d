/*
 * Builds a delimited text command in one StringBuilder. The constructor writes the two CMD_PRE
 * prefixes. Each append method adds one value and can add a trailing comma. ToString returns the
 * text built so far. Every append method returns the same instance, so calls chain. For example,
 * new Command(a, b, true).appendInt(5, true).appendStr("x", false) produces the two prefixes
 * followed by ",5,x".
 */
using System.Text;

namespace WW
{
    /** 组装Socekt包 */
    class Command
    {
        private StringBuilder command = new StringBuilder();

        public Command(CMD_PRE first, CMD_PRE second, bool isAddCom)
        {
            // Enum values are appended as their ToString text, and there is no separator between
            // the two prefixes.
            command.Append(first).Append(second);
            if (isAddCom)
                command.Append(',');
        }


        public Command appendChar(char pChar, bool isAddCom)
        {
            command.Append(pChar);
            if (isAddCom)
                appendCom();
            return this;
        }

        public Command appendInt(int pInt, bool isAddCom)
        {
            command.Append(pInt);
            if (isAddCom)
                appendCom();
            return this;
        }

        public Command appendStr(string pStr, bool isAddCom)
        {
            command.Append(pStr);
            if (isAddCom)
                appendCom();
            return this;
        }

        public Command appendBool(bool pBool, bool isAddCom)
        {
            // StringBuilder writes a bool as "True" or "False".
            command.Append(pBool);
            if (isAddCom)
                appendCom();
            return this;
        }
        public Command appendCom()
        {
            command.Append(',');
            return this;
        }
        public Command appendDot()
        {
            command.Append('.');
            return this;
        }

        public Command appendVer()
        {
            command.Append('|');
            return this;
        }

        public Command appendAnd()
        {
            command.Append('&');
            return this;
        }

        public Command appendJing()
        {
            command.Append('#');
            return this;
        }

        public override string ToString()
        {
            return command.ToString();
        }
    }
}
