local n, seen = 0
local function check(ok) assert(ok); n = n + 1 end
local function record(v) seen[#seen + 1] = v end

check(tostring(DOTweenUtil.New()) == "DG.Tweening.DOTweenUtil")
seen = {}
check(type(DOTweenUtil.ToFloat(record, 2, 10, 1)) == "userdata" and seen[1] == 2 and seen[2] == 10)
seen = {}
DOTweenUtil.ToVector3(function() return {x = 1, y = 2, z = 3} end, record, {x = 4, y = 5, z = 6}, 1)
check(seen[1].y == 2 and seen[2].z == 6)
seen = {}
DOTweenUtil.ToColor(function() return {r = 1, g = 0, b = 0, a = 1} end, record, {r = 0, g = 1, b = 0, a = 0.5}, 1)
check(seen[1].r == 1 and seen[2].a == 0.5)
local ok, e = pcall(DOTweenUtil.New, 1)
check(not ok and e:find("invalid arguments to ctor method"))
check(not pcall(DOTweenUtil.ToFloat, record, 2, 10))
print(n .. " passed, 0 failed")
