/*
 * Holds one client read from a document: id, name, surname and text, set once in the constructor
 * and exposed read-only, plus a public, writable position field.
 */
namespace AKT3.Edytor.Tools
{
  public class ClientFromDoc
  {
    private int mDocId;
    private string mName;
    private string mSurname;
    private string mText;
    public int pozycjaWDokumencie;
    public ClientFromDoc(int docIdPar, string namePar, string surnamePar, string textPar,int pozycja)
    {
      this.mDocId = docIdPar;
      mName = namePar;
      mSurname = surnamePar;
      mText = textPar;
      this.pozycjaWDokumencie = pozycja;
    }
    public int DocId
    {
      get{return this.mDocId;}
    }
    public string Name
    {
      get{return this.mName;}
    }
    public string Surname
    {
      get { return this.mSurname; }
    }
    public string Text
    {
      get{return this.mText;}
    }
  }
}
