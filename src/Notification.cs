/*
 * Plain container pairing a sender and a name with an optional data payload; the two-argument
 * constructor leaves data null.
 */
using System;

[Serializable]
public class Notification
{
    public object data;
    public string name;
    public object sender;

    public Notification(object aSender, string aName)
    {
        this.sender = aSender;
        this.name = aName;
        this.data = null;
    }

    public Notification(object aSender, string aName, object aData)
    {
        this.sender = aSender;
        this.name = aName;
        this.data = aData;
    }
}
