/*
 * Emulates one ARM9 Thumb routine on a RecompContext. It saves R3-R7 and LR, reserves 32 bytes of
 * stack locals, and calls FUN_020A653C with the incoming R0 and pointers to the locals at sp+28,
 * sp+24 and sp+16. If that call returns -1, the routine passes sp+16 to FUN_020A414C and returns
 * -1. Otherwise the words at sp+28 and sp+24 act as a start and an end index; negative ones are
 * offset by a word read through [sp+20], and pairs with end below start, or end above that word,
 * go to FUN_020A5B64, whose result is returned. Valid ranges run FUN_020A675C, a per-index loop,
 * FUN_020A67B4, FUN_020B0008 and three FUN_020A414C calls before returning 1; every block charges
 * cycles to the shared Scheduler.Cycles counter, and every call site can be left and re-entered
 * through the pending-resume labels.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {

    public static partial class Original {
        public static void FUN_020A74E8(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(34239720u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped PC against it to tell a normal return from a jump back into this body.
            uint ret = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // Each id passed to TakePendingResume is either the id that PushActiveCall records
                // before a call or a branch target. The matching goto lands just past that point,
                // skipping the prologue, so the stack frame already in memory is reused as it
                // stands.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239746u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239758u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239762u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239776u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239786u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239796u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239800u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239808u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239812u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239822u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239834u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239848u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239858u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239868u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239872u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239888u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239896u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239902u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239908u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239914u)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34239916u)) goto L20;
            }
            // Entry charge for the first block, made before the event check so that pending
            // scheduler events see the cost of these instructions.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239712u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34239744u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34239720u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34239720u);
            }
            // push {r3-r7,lr}
            uint b = ctx.R13;
            // The six saved registers occupy sp-24..sp-1, with R3 at the lowest address; the pop
            // at L20 reads them back in the same order.
            uint a = b - 24u;
            NTRModern.ARM9.Memory.Write32(a + 0u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(a + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(a + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(a + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(a + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(a + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(a, 6, true);
            ctx.R13 = b - 24u;
            // Reserves 32 bytes of locals. From here on, sp+0 is passed to FUN_020A67B4 and later
            // to FUN_020A414C; sp+8/12 and sp+16/20 are two-word pairs; sp+24 and sp+28 are
            // written by FUN_020A653C.
            ctx.R13 -= 32;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34239920u);
            ctx.R1 = 16777217u;
            ctx.R5 = ctx.R13 + 16u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R1);
            ctx.R4 = 0u;
            ctx.R1 = ctx.R13 + 28u;
            ctx.R2 = ctx.R13 + 24u;
            ctx.R3 = ctx.R5;
            // A flag-setting register move. R6 keeps the incoming R0 across every later call,
            // because later blocks rely on R4-R7 surviving the callees, as the ARM calling
            // convention requires.
            uint d = ctx.R0, c = 0u;
            uint r = d + c;
            ctx.N = (int)r < 0;
            ctx.Z = r == 0;
            ctx.C = r < d;
            ctx.V = ((int)((d ^ r) & (c ^ r))) < 0;
            ctx.R6 = r;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34235708u, true);
            // bl 0x20A653C (FUN_020A653C)
            ctx.R14 = 34239747u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239746u);
            Funcs.FUN_020A653C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind and this frame cannot resume here, the body is
            // abandoned without running the epilogue.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239746u)) {
                return;
            }
L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239744u, 3, true);
            // R4 is still 0, so R4 - 1 wraps to 0xFFFFFFFF, which is -1; the test checks whether
            // FUN_020A653C returned -1.
            ctx.R1 = ctx.R4 - 1u;
            uint f = ctx.R0, e = ctx.R1;
            ctx.Z = f == e;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239762u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239744u, 3, true);
            uint ah = ctx.R5, ai = 0u;
            uint aj = ah + ai;
            ctx.N = (int)aj < 0;
            ctx.Z = aj == 0;
            ctx.C = aj < ah;
            ctx.V = ((int)((ah ^ aj) & (ai ^ aj))) < 0;
            ctx.R0 = aj;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
            // bl 0x20A414C (FUN_020A414C)
            ctx.R14 = 34239759u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239758u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239758u)) {
                return;
            }
L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239744u, 2, true);
            uint h = ctx.R4, g = 1u;
            // Failure path: R4 is 0, so R0 becomes 0 - 1 = -1, and L20 returns it to the caller.
            uint q = h - g;
            ctx.N = (int)q < 0;
            ctx.Z = q == 0;
            ctx.C = h >= g;
            ctx.V = (int)((h ^ g) & (h ^ q)) < 0;
            ctx.R0 = q;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239916u, true);
            goto L20;
L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239744u, 5, true);
            // Reads the pointer at sp+20, which was zeroed before the first call, which received
            // sp+16 in R3. The word at offset 28 of that pointer becomes R3, the bound used for
            // negative indices and for the upper check at L8.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 28u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            uint j = ctx.R0, i = 0u;
            uint n = j - i;
            ctx.N = (int)n < 0;
            ctx.V = (int)((j ^ i) & (j ^ n)) < 0;
            // Subtracting 0 never sets V, so N == V simply means [sp+28] >= 0. A negative start is
            // wrapped by adding R3 and stored back; for example, -3 with R3 = 10 becomes 7.
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239776u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239744u, 2, true);
                ctx.R0 = ctx.R0 + ctx.R3;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
            }
L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239776u, 3, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            uint l = ctx.R2, k = 0u;
            uint p = l - k;
            ctx.N = (int)p < 0;
            ctx.V = (int)((l ^ k) & (l ^ p)) < 0;
            // The same wrap is applied to the end word at sp+24; R2 keeps the possibly adjusted
            // value for the comparisons that follow.
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239786u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239776u, 2, true);
                ctx.R2 = ctx.R2 + ctx.R3;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R2);
            }
L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239776u, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            uint o = ctx.R2, m = ctx.R1;
            uint r0 = o - m;
            ctx.N = (int)r0 < 0;
            ctx.V = (int)((o ^ m) & (o ^ r0)) < 0;
            // N == V after R2 - R1 means end >= start as signed values, so the range goes on to
            // the upper-bound check at L8. An end below start falls through to the FUN_020A5B64
            // path with the first constant in R1.
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239812u, true);
                goto L8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239776u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34239924u);
            ctx.R1 = 34640968u;
            uint t = ctx.R6, s = 0u;
            uint u = t + s;
            ctx.N = (int)u < 0;
            ctx.Z = u == 0;
            ctx.C = u < t;
            ctx.V = ((int)((t ^ u) & (s ^ u))) < 0;
            ctx.R0 = u;
L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239776u, 2, true);
            // L5 is also reached from L8 with a different R1, so it runs its own block note and
            // event check.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34239796u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34239796u);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233188u, true);
            // bl 0x20A5B64 (FUN_020A5B64)
            ctx.R14 = 34239801u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239800u);
            Funcs.FUN_020A5B64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239800u)) {
                return;
            }
L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239776u, 4, true);
            uint w = ctx.R0, v = 0u;
            uint x = w + v;
            ctx.N = (int)x < 0;
            ctx.Z = x == 0;
            ctx.C = x < w;
            ctx.V = ((int)((w ^ x) & (v ^ x))) < 0;
            // The value returned by FUN_020A5B64 is held in R4 across the call that receives
            // sp+16, and it becomes the routine's return value at L7.
            ctx.R4 = x;
            ctx.R0 = ctx.R13 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
            // bl 0x20A414C (FUN_020A414C)
            ctx.R14 = 34239809u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239808u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239808u)) {
                return;
            }
L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239808u, 2, true);
            uint z = ctx.R4, y = 0u;
            uint aa = z + y;
            ctx.N = (int)aa < 0;
            ctx.Z = aa == 0;
            ctx.C = aa < z;
            ctx.V = ((int)((z ^ aa) & (y ^ aa))) < 0;
            ctx.R0 = aa;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239916u, true);
            goto L20;
L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239808u, 2, true);
            uint ac = ctx.R2, ab = ctx.R3;
            uint ae = ac - ab;
            ctx.N = (int)ae < 0;
            ctx.Z = ae == 0;
            ctx.V = (int)((ac ^ ab) & (ac ^ ae)) < 0;
            // The branch to L9 is taken when end <= R3 (Z set, or N != V). When end is greater
            // than R3, R0 and a second constant are loaded and control rejoins L5.
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239822u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239808u, 3, true);
                uint af = ctx.R6, ad = 0u;
                uint ag = af + ad;
                ctx.N = (int)ag < 0;
                ctx.Z = ag == 0;
                ctx.C = ag < af;
                ctx.V = ((int)((af ^ ag) & (ad ^ ag))) < 0;
                ctx.R0 = ag;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34239928u);
                ctx.R1 = 34640982u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239796u, true);
                goto L5;
            }
L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239808u, 6, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 140u;
            // The first argument for FUN_020A675C is the word at offset 140 of the object that
            // arrived in the original R0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint al = ctx.R2, ak = ctx.R1;
            // R1 = end - start, which L4 has already proved to be >= 0. For start 2 and end 5 the
            // count is 3, which equals the number of loop passes below.
            uint am = al - ak;
            ctx.N = (int)am < 0;
            ctx.Z = am == 0;
            ctx.C = al >= ak;
            ctx.V = (int)((al ^ ak) & (al ^ am)) < 0;
            ctx.R1 = am;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34236252u, true);
            // bl 0x20A675C (FUN_020A675C)
            ctx.R14 = 34239835u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239834u);
            Funcs.FUN_020A675C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239834u)) {
                return;
            }
L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239808u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34239840u, 4, true);
            // R7 keeps the result of FUN_020A675C. Inside the loop it is passed to FUN_020A6FD0,
            // and after the loop to FUN_020A67B4.
            ctx.R7 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34239920u);
            ctx.R0 = 16777217u;
            ctx.R5 = 0u;
            // Seeds the sp+8/12 pair the same way sp+16/20 was seeded. R5 = 0 becomes the
            // destination index, and R4 = start becomes the source index.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R5);
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            // Enters the loop at its test, so a range with start == end runs the body zero times.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239872u, true);
            goto L14;
L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239840u, 5, true);
            // The loop head notes its block and checks events on every pass, so a long range still
            // lets scheduled events run.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34239848u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34239848u);
            }
            // [sp+20] is reloaded on each pass rather than kept in a register; with R1 = source
            // index and R2 = sp+8, this forms the argument set for FUN_020A6E50.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            uint as_ = ctx.R4, ar = 0u;
            uint at = as_ + ar;
            ctx.N = (int)at < 0;
            ctx.Z = at == 0;
            ctx.C = at < as_;
            ctx.V = ((int)((as_ ^ at) & (ar ^ at))) < 0;
            ctx.R1 = at;
            ctx.R2 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238032u, true);
            // bl 0x20A6E50 (FUN_020A6E50)
            ctx.R14 = 34239859u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239858u);
            Funcs.FUN_020A6E50(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239858u)) {
                return;
            }
L12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239840u, 5, true);
            ctx.R0 = ctx.R7;
            uint av = ctx.R5, au = 0u;
            uint aw = av + au;
            ctx.N = (int)aw < 0;
            ctx.Z = aw == 0;
            ctx.C = aw < av;
            ctx.V = ((int)((av ^ aw) & (au ^ aw))) < 0;
            ctx.R1 = aw;
            // FUN_020A6FD0 receives R7, the destination index and the same sp+8 pair that
            // FUN_020A6E50 was given.
            ctx.R2 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34238416u, true);
            // bl 0x20A6FD0 (FUN_020A6FD0)
            ctx.R14 = 34239869u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239868u);
            Funcs.FUN_020A6FD0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239868u)) {
                return;
            }
L13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239840u, 2, true);
            // Both indices advance together. For start 2 and end 5 the passes use the index pairs
            // (2,0), (3,1) and (4,2).
            ctx.R5 = ctx.R5 + 1;
            ctx.R4 = ctx.R4 + 1;
L14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239872u, 3, true);
            // The end is re-read from sp+24 on every test, and N != V means R4 < end as signed
            // values, so the loop continues.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            uint ax = ctx.R4, av_ = ctx.R0;
            uint aw_ = ax - av_;
            ctx.N = (int)aw_ < 0;
            ctx.V = (int)((ax ^ av_) & (ax ^ aw_)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34239848u, true);
                goto L11;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239872u, 5, true);
            // R4 = sp+0 and is kept across calls, so the same local buffer reaches FUN_020A67B4,
            // FUN_020B0008 and the first FUN_020A414C call.
            ctx.R4 = ctx.R13;
            ctx.R0 = ctx.R4;
            uint az = ctx.R7, ay = 0u;
            uint ba = az + ay;
            ctx.N = (int)ba < 0;
            ctx.Z = ba == 0;
            ctx.C = ba < az;
            ctx.V = ((int)((az ^ ba) & (ay ^ ba))) < 0;
            ctx.R1 = ba;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34236340u, true);
            // bl 0x20A67B4 (FUN_020A67B4)
            ctx.R14 = 34239889u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239888u);
            Funcs.FUN_020A67B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239888u)) {
                return;
            }
L15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239872u, 4, true);
            // FUN_020B0008 receives the original R0 object and the buffer at sp+0.
            ctx.R0 = ctx.R6;
            uint bc = ctx.R4, bb = 0u;
            uint bd = bc + bb;
            ctx.N = (int)bd < 0;
            ctx.Z = bd == 0;
            ctx.C = bd < bc;
            ctx.V = ((int)((bc ^ bd) & (bb ^ bd))) < 0;
            ctx.R1 = bd;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275336u, true);
            // bl 0x20B0008 (FUN_020B0008)
            ctx.R14 = 34239897u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239896u);
            Funcs.FUN_020B0008(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239896u)) {
                return;
            }
L16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239872u, 3, true);
            uint bf = ctx.R4, be = 0u;
            uint bg = bf + be;
            ctx.N = (int)bg < 0;
            ctx.Z = bg == 0;
            ctx.C = bg < bf;
            ctx.V = ((int)((bf ^ bg) & (be ^ bg))) < 0;
            ctx.R0 = bg;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
            // bl 0x20A414C (FUN_020A414C)
            ctx.R14 = 34239903u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239902u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239902u)) {
                return;
            }
L17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239872u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34239904u, 2, true);
            // The second and third FUN_020A414C calls take the pairs at sp+8 and sp+16, in that
            // order, after sp+0 has been handled.
            ctx.R0 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
            // bl 0x20A414C (FUN_020A414C)
            ctx.R14 = 34239909u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239908u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239908u)) {
                return;
            }
L18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239904u, 3, true);
            ctx.R0 = ctx.R13 + 16u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true);
            // bl 0x20A414C (FUN_020A414C)
            ctx.R14 = 34239915u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34239914u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34239914u)) {
                return;
            }
L19:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34239904u, 1, true);
            // mov r0, #1
            uint be_ = 1u;
            // The success path returns 1 in R0, and this block falls straight into the shared
            // epilogue.
            ctx.N = (int)be_ < 0;
            ctx.Z = be_ == 0u;
            ctx.R0 = be_;
L20:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34239904u, 2, true);
            // The 32 bytes of locals are dropped first, so that bh points at the saved R3-R7 and
            // LR.
            ctx.R13 += 32;
            uint ca = ctx.R13, bh = ca;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(bh + 0u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(bh + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(bh + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(bh + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(bh + 16u);
            uint bi = NTRModern.ARM9.Memory.Read32(bh + 20u);
            // Charges the six-word pop the same way the push was charged, then moves SP past the
            // saved block.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(bh, 6, false);
            ctx.R13 = ca + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(bi, (bi & 1u) != 0u);
            // A normal return goes back to the caller. CPSR bit 5 (the T bit) is set from bit 0 of
            // the popped address, so that the state matches the target instruction set.
            if ((bi & ~1u) == ret) { // returning to the return address of the parent function
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (bi & 1u) << 5, 0xFF);
                return;
            }
            // A popped address that names one of this body's own labels continues here instead of
            // returning.
            switch (bi & ~1u) {
                case 34239762u: goto L2;
                case 34239776u: goto L3;
                case 34239786u: goto L4;
                case 34239796u: goto L5;
                case 34239812u: goto L8;
                case 34239822u: goto L9;
                case 34239848u: goto L11;
                case 34239872u: goto L14;
                case 34239916u: goto L20;
            }
            // The unsigned subtraction wraps targets below 34239722 to huge values, so one compare
            // tests both bounds. A target inside that window that matched no label raises
            // JumpError.
            if ((bi & ~1u) - 34239722u < 210u) {
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A74E8", 34239918u, bi);
            }
            // R14 is captured before IndirectJump runs, so TailJump receives the value R14 had at
            // the pop, along with the caller's address in ret.
            uint lr = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, bi);
            LibRecomp.ARM9.Recomp.TailJump(ctx, lr, ret);
        }
    }
}
