/*
 * Declares the contracts the script engine is built on. INode is a syntax-tree node with a sibling
 * link, children and a source span, and it dispatches itself to an IAstVisitor, which has one
 * Visit overload per node kind. ILexer and IParser describe token streaming and parsing, each
 * collecting errors instead of throwing. ISLNVisitor is the outward interface for loading scripts
 * and evaluating them for a given stock.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using BRITEZA.XTrend.FS.DataInterface;

namespace BRITEZA.RENRILIN.FS.SLNCore
{
    #region 

    public interface INode
    {
        /// <summary>
        /// Parser.param chains the second and later arguments of a parameter list through this
        /// link.
        /// </summary>
        INode Sibling { get; set; }       
        List<INode> Children { get; } 
        Point StartLocation { get; set; }
        Point EndLocation { get; set; }
        object AcceptChildren(IAstVisitor visitor, object data);
        object AcceptVisitor(IAstVisitor visitor, object data);
    }

    public interface IAstVisitor
    {
        /// <summary>
        /// 处理语法树的表达式节点
        /// </summary>
        /// <param name="opExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        object Visit(OpExpression opExpression, object data);
        /// <summary>
        /// 处理语法树的常量节点
        /// </summary>
        /// <param name="constExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        object Visit(ConstExpression constExpression, object data);
        /// <summary>
        /// 处理语法树的函数节点
        /// </summary>
        /// <param name="funExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        object Visit(FunExpression funExpression, object data);
        /// <summary>
        /// 处理语法树的标识符节点，包括引用其他指标
        /// </summary>
        /// <param name="idxExpression"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        object Visit(IDXExpression idxExpression, object data);

    }

    public interface INullable
    {
        bool IsNull { get; }
    }

    /// <summary>
    /// 词法分析器
    /// </summary>
    public interface ILexer : IDisposable
    {
        Errors Errors { get; }
        Token LastToken { get; }
        Token CurrentToken { get; }
        void StartPeek();
        /// <summary>
        /// Parser.idx calls StartPeek and then Peek to look one token past CurrentToken without
        /// consuming it.
        /// </summary>
        Token Peek();
        Token NextToken();
    }

    /// <summary>
    /// 语法分析器
    /// </summary>
    public interface IParser : IDisposable
    {
        Errors Errors { get; }
        ILexer Lexer { get; }
        void Parse();
        /// <summary>
        /// Parses one expression starting at CurrentToken and leaves CurrentToken on the first
        /// token after it.
        /// </summary>
        Expression ParseExpression();
    }

    /// <summary>
    /// 选股指标的计算接口
    /// </summary>
    public interface ISLNVisitor
    {
        bool HasInit { get; }
        void SetDataInterface(IFinanceScript ifs);
        List<string> InitAllSlnFiles();
        /// <summary>
        /// The SLNVisitor implementation returns null when the name is not loaded or the evaluation
        /// does not yield a bool array.
        /// </summary>
        List<bool> GetSLNListResults(string stockId, string sln);
        object GetLastSLNResult(string stockId, string sln);
        void Clear();
    }

    #endregion
}
