// Stand-in for the Taobao open platform (TOP 1.0): its REST router (/router/rest) and its login
// container (/container), on 127.0.0.1. Checks each request's signature
// (MD5 of secret + sorted name/value pairs + secret, upper hex) against the app's secret, keeps the
// items (and their SKUs, pictures) that taobao.item.add/update send and answers item and SKU queries
// from them; answers trade, rate, user and shipping queries from the data file it loads.
// Usage: dotnet TaobaoStandIn.dll [port=8090] [data file=taobao-data.xml]
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
var data = XElement.Load(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "taobao-data.xml"));
var items = new List<XElement>();
var skus = new List<XElement>();
var pics = new Dictionary<string, byte[]>();
long nextSku = 1;
string[] system = { "api_key", "session", "timestamp", "format", "v", "sign", "method" };

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
var app = builder.Build();

app.MapMethods("/router/rest", new[] { "GET", "POST" }, async (HttpRequest req) =>
{
    var (p, image) = await Read(req);
    lock (items) return Xml(Check(p) ?? Rest(p, image, $"http://{req.Host}"));
});
app.MapPost("/container", async (HttpRequest req) =>
{
    var (p, _) = await Read(req);
    var user = Users().FirstOrDefault(u => V(u, "nick") == Get(p, "nick") && (string)u.Attribute("password") == Get(p, "password"));
    return Xml(Check(p) ?? (user == null ? Error(27, "Invalid Login")
        : new XElement("rsp", new XElement("top_session", (string)user.Attribute("session")))));
});
app.MapGet("/pic/{iid}", (string iid) => pics.TryGetValue(iid, out var b) ? Results.Bytes(b, "image/jpeg") : Results.NotFound());
app.Urls.Add($"http://127.0.0.1:{port}");
app.Start();
Console.WriteLine($"Taobao stand-in on http://127.0.0.1:{port}/router/rest");
app.WaitForShutdown();

// Query string and form fields, and the uploaded picture if any.
static async Task<(Dictionary<string, string>, byte[])> Read(HttpRequest req)
{
    var p = req.Query.ToDictionary(q => q.Key, q => q.Value.ToString());
    byte[] image = null;
    if (req.HasFormContentType)
    {
        var form = await req.ReadFormAsync();
        foreach (var f in form) p[f.Key] = f.Value.ToString();
        if (form.Files["image"] is { } file)
        {
            var ms = new MemoryStream();
            await file.CopyToAsync(ms);
            image = ms.ToArray();
        }
    }
    return (p, image);
}

// The app key must be known and the signature made with its secret.
XElement Check(Dictionary<string, string> p)
{
    var app = data.Element("apps").Elements("app").FirstOrDefault(a => (string)a.Attribute("key") == Get(p, "api_key"));
    if (app == null) return Error(29, "Invalid App Key");
    string secret = (string)app.Attribute("secret");
    var s = new StringBuilder(secret);
    foreach (var kv in p.Where(kv => kv.Key != "sign" && kv.Value != "").OrderBy(kv => kv.Key, StringComparer.Ordinal))
        s.Append(kv.Key).Append(kv.Value);
    s.Append(secret);
    return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s.ToString()))) == Get(p, "sign") ? null : Error(25, "Invalid Signature");
}

XElement Rest(Dictionary<string, string> p, byte[] image, string host)
{
    string me = Users().Where(u => (string)u.Attribute("session") == Get(p, "session")).Select(u => V(u, "nick")).FirstOrDefault();
    string method = Get(p, "method");
    if (me == null && method is not ("taobao.item.get" or "taobao.items.get" or "taobao.item.skus.get" or "taobao.user.get" or "taobao.users.get"))
        return Error(27, "Invalid Session");
    string[] list(string name) => Get(p, name)?.Split(',') ?? Array.Empty<string>();
    IEnumerable<XElement> rows;
    switch (method)
    {
        case "taobao.item.add":
            {
                string now = Now();
                string iid = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(me + now + items.Count))).ToLowerInvariant();
                var item = new XElement("item", new XElement("iid", iid), new XElement("nick", me), new XElement("approve_status", "onsale"), new XElement("created", now));
                items.Add(item);
                SetItem(item, p, image, host, now);
                return new XElement("rsp", new XElement("item", new XElement("iid", iid), new XElement("created", now)));
            }
        case "taobao.item.update":
            {
                var item = items.FirstOrDefault(i => V(i, "iid") == Get(p, "iid") && V(i, "nick") == me);
                if (item == null) return Error(41, "Invalid Arguments:iid");
                string now = Now();
                SetItem(item, p, image, host, now);
                return new XElement("rsp", new XElement("item", new XElement("iid", V(item, "iid")), new XElement("modified", now)));
            }
        case "taobao.item.get": case "taobao.items.get": rows = items; break;
        case "taobao.items.onsale.get": rows = items.Where(i => V(i, "nick") == me && V(i, "approve_status") == "onsale"); break;
        case "taobao.items.inventory.get": rows = items.Where(i => V(i, "nick") == me && V(i, "approve_status") == "instock"); break;
        case "taobao.item.skus.get": rows = skus.Where(s => list("iids").Contains(V(s, "iid"))); break;
        case "taobao.trades.sold.get": rows = Trades().Where(t => V(t, "seller_nick") == me); break;
        case "taobao.trades.bought.get": rows = Trades().Where(t => V(t, "buyer_nick") == me); break;
        case "taobao.trade.get": rows = Trades().Where(t => V(t, "seller_nick") == me || V(t, "buyer_nick") == me); break;
        case "taobao.traderates.get": rows = Rates(me); break;
        case "taobao.user.get": rows = UserRows(); break;
        case "taobao.users.get": rows = UserRows().Where(u => list("nicks").Contains(V(u, "nick"))); break;
        case "taobao.shippings.send.get": rows = Ships().Where(s => V(s, "seller_nick") == me); break;
        default: return Error(22, "Invalid Method");
    }
    // Parameters named as a field filter on it, start_X/end_X bound field X, q searches titles.
    foreach (var kv in p.Where(kv => !system.Contains(kv.Key)))
    {
        string k = kv.Key, v = kv.Value;
        if (k.StartsWith("start_")) rows = rows.Where(r => string.CompareOrdinal(V(r, k[6..]), v) >= 0);
        else if (k.StartsWith("end_")) rows = rows.Where(r => string.CompareOrdinal(V(r, k[4..]), v) <= 0);
        else if (k == "q") rows = rows.Where(r => (V(r, "title") ?? "").Contains(v));
        else if (k != "fields" && k != "page_no" && k != "page_size") rows = rows.Where(r => r.Element(k) == null || V(r, k) == v);
    }
    var all = rows.ToList();
    int size = int.Parse(Get(p, "page_size") ?? "40"), page = int.Parse(Get(p, "page_no") ?? "1");
    var fields = list("fields");
    return new XElement("rsp", new XElement("totalResults", all.Count),
        all.Skip((page - 1) * size).Take(size).Select(r => fields.Length == 0 ? r
            : new XElement(r.Name, r.Elements().Where(e => fields.Any(f => f == e.Name.LocalName || f.StartsWith(e.Name.LocalName + "."))))));
}

// Fields of an added or updated item: location.state goes to location/state; sku_* make its SKUs.
void SetItem(XElement item, Dictionary<string, string> p, byte[] image, string host, string now)
{
    foreach (var kv in p.Where(kv => !system.Contains(kv.Key) && kv.Key != "iid" && !kv.Key.StartsWith("sku_")))
    {
        var at = kv.Key.Split('.');
        if (at.Length == 2) { if (item.Element(at[0]) == null) item.Add(new XElement(at[0])); item.Element(at[0]).SetElementValue(at[1], kv.Value); }
        else item.SetElementValue(kv.Key, kv.Value);
    }
    string iid = V(item, "iid");
    if (image != null) { pics[iid] = image; item.SetElementValue("pic_path", $"{host}/pic/{iid}"); }
    item.SetElementValue("modified", now);
    if (Get(p, "sku_properties") is not { } props) return;
    skus.RemoveAll(s => V(s, "iid") == iid);
    string part(string name, int i) => (Get(p, name) ?? "").Split(',').ElementAtOrDefault(i);
    var prop = props.Split(',');
    for (int i = 0; i < prop.Length; i++)
        skus.Add(new XElement("sku", new XElement("sku_id", nextSku++), new XElement("iid", iid), new XElement("properties", prop[i]),
            new XElement("quantity", part("sku_quantities", i)), new XElement("price", part("sku_prices", i)),
            new XElement("outer_id", part("sku_outer_ids", i)), new XElement("created", now), new XElement("modified", now)));
}

// Trades with the fields a trade takes from its orders (iid, title, price, picture, num, payment),
// and orders with the fields they take from their trade.
IEnumerable<XElement> Trades() => data.Element("trades").Elements("trade").Select(t =>
{
    var orders = t.Element("orders").Elements("order").ToList();
    decimal payment = orders.Sum(o => (decimal)o.Element("price") * (int)o.Element("num")) + (decimal)t.Element("post_fee");
    return new XElement("trade", t.Elements().Where(e => e.Name != "orders"),
        orders[0].Elements().Where(e => e.Name == "iid" || e.Name == "title" || e.Name == "price" || e.Name == "pic_path"),
        new XElement("num", orders.Sum(o => (int)o.Element("num"))), new XElement("payment", payment.ToString("0.00")),
        new XElement("orders", orders.Select(o => new XElement("order", o.Elements(),
            t.Elements().Where(e => e.Name == "tid" || e.Name == "seller_nick" || e.Name == "buyer_nick" || e.Name == "type" || e.Name == "created")))));
});

// Rates given or received by the user: rate_type get/give, item title and price from the rated order.
IEnumerable<XElement> Rates(string me) => data.Element("traderates").Elements("traderate")
    .Where(r => V(r, "nick") == me || V(r, "rated_nick") == me).Select(r =>
    {
        var order = data.Element("trades").Descendants("order").FirstOrDefault(o => V(o, "oid") == V(r, "order_id"));
        return new XElement("traderate", r.Elements(), new XElement("rate_type", V(r, "rated_nick") == me ? "get" : "give"),
            new XElement("item_title", V(order, "title")), new XElement("item_price", V(order, "price")));
    });

// Users with their location's state and city read from the areas.
IEnumerable<XElement> Users() => data.Element("users").Elements("user");
IEnumerable<XElement> UserRows() => Users().Select(u =>
{
    var areas = data.Element("areas").Elements("area");
    var city = areas.First(a => (string)a.Attribute("id") == V(u, "area"));
    var state = areas.First(a => (string)a.Attribute("id") == (string)city.Attribute("parent"));
    return new XElement("user", u.Elements().Where(e => e.Name != "location"),
        new XElement("location", new XElement("state", (string)state.Attribute("name")), new XElement("city", (string)city.Attribute("name")),
            new XElement("country", "中国"), u.Element("location").Elements()));
});

// Shippings with the trade's seller, buyer and title, and the company's name.
IEnumerable<XElement> Ships() => data.Element("shippings").Elements("ship").Select(s =>
{
    var trade = Trades().First(t => V(t, "tid") == V(s, "tid"));
    var company = data.Element("companies").Elements("company").First(c => (string)c.Attribute("code") == V(s, "company_code"));
    return new XElement("ship", s.Elements(), trade.Elements().Where(e => e.Name == "seller_nick" || e.Name == "buyer_nick"),
        new XElement("item_title", V(trade, "title")), new XElement("company_name", (string)company.Attribute("name")));
});

static string V(XElement e, string name) => e?.Element(name)?.Value;
static string Get(Dictionary<string, string> p, string name) => p.TryGetValue(name, out var v) ? v : null;
static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
static XElement Error(int code, string msg) => new("error_rsp", new XElement("code", code), new XElement("msg", msg));
static IResult Xml(XElement rsp) => Results.Content("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + rsp, "text/xml; charset=utf-8");
