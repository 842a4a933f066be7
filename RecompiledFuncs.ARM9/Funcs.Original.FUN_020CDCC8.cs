/*
 * Starting from the caller's first argument, the function fills structures in emulated memory and
 * returns in R0 the pointer obtained from FUN_02026998. A scratch area in the stack frame goes
 * through three calls, and the word they return starts a sized block that is handed on.
 * Length-prefixed records follow that block and fill a table of object pointers. A 1104-byte block
 * of six 184-byte entries is stored through the caller's R1 pointer, and 96-byte records based at
 * a pointer stored through the caller's R2 are patched from the table. Functions are then called
 * through the method tables of the table objects and the entries. Every call is followed by a
 * resume label so an unwinding run can re-enter mid-function, and each block charges emulated
 * cycles and services scheduler events.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020CDCC8(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(34397384u);
            // @as keeps the caller's return address with bit 0 cleared, so the epilogue can tell a
            // plain return from a jump to somewhere else.
            var @as = ctx.R14 & ~1u;
            // On re-entry with a pending resume, each test names one call-return point. A match
            // jumps straight to that label, skipping the prologue, and relies on the registers and
            // stack already holding the state from the earlier run.
            if(Recomp.HasPendingResume) {
                if(Recomp.TakePendingResume(34397408u)) goto L0;
                if(Recomp.TakePendingResume(34397416u)) goto L1;
                if(Recomp.TakePendingResume(34397424u)) goto L2;
                if(Recomp.TakePendingResume(34397434u)) goto L3;
                if(Recomp.TakePendingResume(34397446u)) goto L4;
                if(Recomp.TakePendingResume(34397462u)) goto L5;
                if(Recomp.TakePendingResume(34397490u)) goto L6;
                if(Recomp.TakePendingResume(34397498u)) goto L7;
                if(Recomp.TakePendingResume(34397504u)) goto L8;
                if(Recomp.TakePendingResume(34397514u)) goto L9;
                if(Recomp.TakePendingResume(34397534u)) goto L10;
                if(Recomp.TakePendingResume(34397548u)) goto L11;
                if(Recomp.TakePendingResume(34397560u)) goto L12;
                if(Recomp.TakePendingResume(34397570u)) goto L13;
                if(Recomp.TakePendingResume(34397576u)) goto L14;
                if(Recomp.TakePendingResume(34397586u)) goto L15;
                if(Recomp.TakePendingResume(34397592u)) goto L16;
                if(Recomp.TakePendingResume(34397598u)) goto L17;
                if(Recomp.TakePendingResume(34397602u)) goto L18;
                if(Recomp.TakePendingResume(34397614u)) goto L19;
                if(Recomp.TakePendingResume(34397644u)) goto L20;
                if(Recomp.TakePendingResume(34397656u)) goto L21;
                if(Recomp.TakePendingResume(34397666u)) goto L22;
                if(Recomp.TakePendingResume(34397682u)) goto L23;
                if(Recomp.TakePendingResume(34397688u)) goto L24;
                if(Recomp.TakePendingResume(34397700u)) goto L25;
                if(Recomp.TakePendingResume(34397702u)) goto L26;
                if(Recomp.TakePendingResume(34397716u)) goto L27;
                if(Recomp.TakePendingResume(34397748u)) goto L28;
                if(Recomp.TakePendingResume(34397756u)) goto L29;
                if(Recomp.TakePendingResume(34397762u)) goto L30;
                if(Recomp.TakePendingResume(34397804u)) goto L31;
            }
            // Every block starts the same way: it charges fetch cycles, records the block, and
            // services scheduler events once the cycle count reaches the next event deadline.
            Scheduler.Cycles += CPUTiming.FetchCycles(34397376u, 12, true);
            Recomp.NoteBlock(ctx, 34397384u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397384u);
            var f = ctx.R13;
            // Pushes R4–R7 and the return address as five words below SP, lowest register at the
            // lowest address, in the same order the epilogue reloads them.
            var v = f - 20u;
            Memory.Write32(v, ctx.R4);
            Memory.Write32(v + 4u, ctx.R5);
            Memory.Write32(v + 8u, ctx.R6);
            Memory.Write32(v + 12u, ctx.R7);
            Memory.Write32(v + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v, 5, true);
            // After the push, SP drops 196 more bytes. The frame offsets used later are: +12 and
            // +16 hold the incoming R1 and R2 (used as pointers to output words), +20 the pointer
            // table, +24 the entry block, +28 the result of FUN_0202DD10, +32 a temporary, and +36
            // the scratch area for the first three calls.
            ctx.R13 = f - 20u;
            ctx.R13 = ctx.R13 - 196u;
            // R3 keeps the first argument because R0 is reused to pass the scratch area.
            ctx.R3 = ctx.R0;
            ctx.R5 = ctx.R13 + 36u;
            Memory.Write32(ctx.R13 + 12u, ctx.R1);
            Memory.Write32(ctx.R13 + 16u, ctx.R2);
            ctx.R0 = ctx.R5;
            // Adding zero copies R3 into R1 while setting C and V the way an ADDS does. N and Z
            // then come from the zero moved into R2.
            var g = ctx.R3;
            var gg = 0u;
            var h = g + gg;
            ctx.C = h < g;
            ctx.V = (int)((g ^ h) & (gg ^ h)) < 0;
            ctx.R1 = h;
            ctx.R4 = 0u;
            var i = 0u << 0;
            ctx.N = (int)i < 0;
            ctx.Z = i == 0;
            ctx.R2 = i;
            // First call: R0 = scratch area at SP+36, R1 = first argument, R2 = 0. The return
            // address in R14 has bit 0 set, so the return continues in Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 34397409u;
            // L0 resume point (return address for call to 34397408)
            Recomp.PushActiveCall(34397408u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and not aimed at this return point, the function leaves
            // at once so the unwind keeps moving outward. The same check follows every call below.
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397408u)) return;
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397408u, 4, true);
            ctx.R0 = ctx.R5;
            // R4 is still zero here, so 0 − 1 gives R1 = 0xFFFFFFFF with N set and C clear (a
            // borrow), while Z and V stay clear.
            var o = ctx.R4;
            var n = 1u;
            var q = o - n;
            ctx.N = (int)q < 0;
            ctx.Z = q == 0;
            ctx.C = o >= n;
            ctx.V = (int)((o ^ n) & (o ^ q)) < 0;
            ctx.R1 = q;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096u, true);
            ctx.R14 = 34397417u;
            // L1 resume point (return address for call to 34397416)
            Recomp.PushActiveCall(34397416u);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397416u)) return;
        L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397408u, 4, true);
            // The result of FUN_0202DD10 is kept at SP+28 and read back several times, the last
            // time for the call at L16.
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            var y = ctx.R5;
            var x = 0u;
            var aa = y + x;
            ctx.N = (int)aa < 0;
            ctx.Z = aa == 0;
            ctx.C = aa < y;
            ctx.V = (int)((y ^ aa) & (x ^ aa)) < 0;
            ctx.R0 = aa;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 34397425u;
            // L2 resume point (return address for call to 34397424)
            Recomp.PushActiveCall(34397424u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397424u)) return;
        L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397408u, 5, true);
            // The first word at the saved result is read as a size into R5 and passed to
            // FUN_02026998. That call's return value becomes R4, which stays unchanged to the end
            // and is returned.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R5 = Loads.Word(ctx.R0);
            var ab = ctx.R5;
            var ac = 0u;
            var ad = ab + ac;
            ctx.N = (int)ad < 0;
            ctx.Z = ad == 0;
            ctx.C = ad < ab;
            ctx.V = (int)((ab ^ ad) & (ac ^ ad)) < 0;
            ctx.R0 = ad;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34397435u;
            // L3 resume point (return address for call to 34397434)
            Recomp.PushActiveCall(34397434u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397434u)) return;
        L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397408u, 3, true) + CPUTiming.FetchCycles(34397440u, 3, true);
            // FUN_0200E468 gets R0 = R4, R1 = the address just past the size word, and R2 = the
            // size.
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            ctx.R2 = ctx.R5;
            ctx.R1 = ctx.R1 + 4u;
            var af = ctx.R0;
            var ag = 0u;
            var ah = af + ag;
            ctx.N = (int)ah < 0;
            ctx.Z = ah == 0;
            ctx.C = ah < af;
            ctx.V = (int)((af ^ ah) & (ag ^ ah)) < 0;
            ctx.R4 = ah;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            ctx.R14 = 34397447u;
            // L4 resume point (return address for call to 34397446)
            Recomp.PushActiveCall(34397446u);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397446u)) return;
        L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397440u, 8, true);
            // R5 now points past the size word plus size bytes, where the records begin. For
            // example, a result at 0x1000 with size 0x40 gives R5 = 0x1044.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R0 + 4u;
            ctx.R5 = ctx.R0 + ctx.R5;
            // The argument is the negated byte count for halfword[R4+4] four-byte words. For
            // example, a count of 5 gives 20 bytes, so R0 = 0xFFFFFFEC.
            ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R0 = ctx.R0 << 2;
            var ai = ctx.R0;
            var aj = 0u;
            var ak = aj - ai;
            ctx.N = (int)ak < 0;
            ctx.Z = ak == 0;
            ctx.C = aj >= ai;
            ctx.V = (int)((aj ^ ai) & (aj ^ ak)) < 0;
            ctx.R0 = ak;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713300u, true);
            ctx.R14 = 34397463u;
            // L5 resume point (return address for call to 34397462)
            Recomp.PushActiveCall(34397462u);
            Funcs.FUN_02026C94(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397462u)) return;
        L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397440u, 5, true) + CPUTiming.FetchCycles(34397472u, 9, true);
            // The return value is saved at SP+20 and used as a table of words indexed by record
            // number, at offset index × 4.
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R2 = ctx.R4;
            // Computes R4 + 8 + halfword[R4] × 132 and stores it through the pointer saved at
            // SP+16. For example, halfword[R4] = 2 gives R4 + 272. This stored pointer is later
            // the base of the 96-byte records.
            ctx.R1 = Loads.Halfword(ctx.R4);
            ctx.R0 = 132u;
            ctx.R2 = ctx.R2 + 8u;
            var al = ctx.R1 * ctx.R0;
            ctx.R0 = al;
            var ao = ctx.R2;
            var am = ctx.R0;
            var an = ao + am;
            ctx.V = (int)((ao ^ an) & (am ^ an)) < 0;
            ctx.R1 = an;
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            // R6 = 6 is both the entry count for the loop at L8 and the value written beside 184
            // below.
            ctx.R6 = 6u;
            Memory.Write32(ctx.R0, ctx.R1);
            // 69 << 4 = 1104 bytes, which equals 6 entries × 184 bytes. C takes bit 28 of 69, so
            // it is clear.
            ctx.R0 = 69u;
            var aq = ctx.R0 << 4;
            ctx.N = (int)aq < 0;
            ctx.Z = aq == 0;
            ctx.C = (ctx.R0 & (1u << 28)) != 0u;
            ctx.R0 = aq;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 34397491u;
            // L6 resume point (return address for call to 34397490)
            Recomp.PushActiveCall(34397490u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397490u)) return;
        L6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397472u, 4, true);
            // The block is kept at SP+24, and R7 walks it in 184-byte steps.
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            var aw = ctx.R0;
            var av = 0u;
            var ax = aw + av;
            ctx.N = (int)ax < 0;
            ctx.Z = ax == 0;
            ctx.C = ax < aw;
            ctx.V = (int)((aw ^ ax) & (av ^ ax)) < 0;
            ctx.R7 = ax;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34397499u;
            // L7 resume point (return address for call to 34397498)
            Recomp.PushActiveCall(34397498u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397498u)) return;
        L7: ;
            // R0 is the return of FUN_02026E04. Its first two words receive 184 and 6.
            Scheduler.Cycles += CPUTiming.FetchCycles(34397472u, 3, true);
            ctx.R1 = 184u;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write32(ctx.R0 + 4u, ctx.R6);
        // Loop over the six 184-byte entries. Each entry address is passed to FUN_020CDF70, then
        // R6 counts down and R7 advances by 184.
        L8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397504u, 2, true);
            Recomp.NoteBlock(ctx, 34397504u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397504u);
            var ay = ctx.R7;
            // A null R7 skips the call, but the count still drops and R7 still advances.
            ctx.Z = (int)ay == 0;
            if((int)ay == 0) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397514u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34397504u, 3, true);
                var az = ctx.R7;
                var ba = 0u;
                var bb = az + ba;
                ctx.N = (int)bb < 0;
                ctx.Z = bb == 0;
                ctx.C = bb < az;
                ctx.V = (int)((az ^ bb) & (ba ^ bb)) < 0;
                ctx.R0 = bb;
                Scheduler.Cycles += CPUTiming.JumpCycles(34398064u, true);
                ctx.R14 = 34397515u;
                // L9 resume point (return address for call to 34397514)
                Recomp.PushActiveCall(34397514u);
                Funcs.FUN_020CDF70(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397514u)) return;
            }
        L9: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397504u, 4, true);
            ctx.R6 = ctx.R6 - 1u;
            ctx.R7 = ctx.R7 + 184u;
            var be = ctx.R6;
            var bf = 0u;
            var bg = be - bf;
            ctx.N = (int)bg < 0;
            ctx.Z = bg == 0;
            ctx.V = (int)((be ^ bf) & (be ^ bg)) < 0;
            // This is a signed greater-than test, so the loop repeats while R6 > 0; starting at 6
            // gives exactly six passes.
            if(!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397504u, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397504u, 6, true);
            // Stores the entry block through the pointer saved at SP+12. The record walk then
            // starts at table index 1, with R7 = 0 as a fixed byte offset from R5.
            ctx.R1 = Loads.Word(ctx.R13 + 24u);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R6 = 1u;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R7 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34397586u, true);
            goto L15;
        // Each record starts with a length byte. It is read signed here, and a zero byte ends the
        // walk early at L16.
        L10: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397504u, 1, true) + CPUTiming.FetchCycles(34397536u, 2, true);
            Recomp.NoteBlock(ctx, 34397534u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397534u);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R7);
            var bh = ctx.R0;
            var bi = 0u;
            var bj = bh - bi;
            ctx.N = (int)bj < 0;
            ctx.Z = bj == 0;
            ctx.C = bh >= bi;
            ctx.V = (int)((bh ^ bi) & (bh ^ bj)) < 0;
            if(ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397592u, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397536u, 4, true);
            // The record body at R5+1 is passed with R1 = 0 to FUN_0202D504. A zero result jumps
            // to L14 and leaves this table index unwritten.
            var bl = ctx.R5;
            var bm = 1u;
            var bn = bl + bm;
            ctx.C = bn < bl;
            ctx.V = (int)((bl ^ bn) & (bm ^ bn)) < 0;
            ctx.R0 = bn;
            var bo = 0u;
            ctx.N = (int)bo < 0;
            ctx.Z = bo == 0;
            ctx.R1 = bo;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036u, true);
            ctx.R14 = 34397549u;
            // L11 resume point (return address for call to 34397548)
            Recomp.PushActiveCall(34397548u);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397548u)) return;
        L11: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397536u, 2, true);
            var bp = ctx.R0;
            ctx.Z = (int)bp == 0;
            if((int)bp == 0) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397576u, true);
                goto L14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397536u, 4, true);
            var bq = ctx.R5;
            var br = 1u;
            var bs = bq + br;
            ctx.C = bs < bq;
            ctx.V = (int)((bq ^ bs) & (br ^ bs)) < 0;
            ctx.R0 = bs;
            var bt = 0u;
            ctx.N = (int)bt < 0;
            ctx.Z = bt == 0;
            ctx.R1 = bt;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740264u, true);
            ctx.R14 = 34397561u;
            // L12 resume point (return address for call to 34397560)
            Recomp.PushActiveCall(34397560u);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397560u)) return;
        L12: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397536u, 4, true) + CPUTiming.FetchCycles(34397568u, 1, true);
            // The result of FUN_0202D5E8 is stored at SP+32 and its address is passed to
            // FUN_02023278. That call's result fills table word R6; for example, index 3 lands at
            // table + 12.
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R0 = ctx.R13 + 32u;
            var bu = 0u;
            ctx.N = (int)bu < 0;
            ctx.Z = bu == 0;
            ctx.R1 = bu;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698424u, true);
            ctx.R14 = 34397571u;
            // L13 resume point (return address for call to 34397570)
            Recomp.PushActiveCall(34397570u);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397570u)) return;
        L13: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397568u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 20u);
            ctx.R2 = ctx.R6 << 2;
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
        L14: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397568u, 5, true);
            // Advances by the unsigned length byte, so a length of 0x20 moves R5 32 bytes on. The
            // index is then incremented and truncated to 16 bits.
            ctx.R0 = Memory.Read8(ctx.R5);
            ctx.R5 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R6 + 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R6 = ctx.R0 >> 16;
        L15: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397568u, 3, true);
            // An unsigned compare against halfword[R4+4] ends the walk once R6 reaches that count.
            // Table index 0 is never written by this loop.
            ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
            var bv = ctx.R6;
            var bw = ctx.R0;
            var bx = bv - bw;
            ctx.N = (int)bx < 0;
            ctx.Z = bx == 0;
            ctx.C = bv >= bw;
            ctx.V = (int)((bv ^ bw) & (bv ^ bx)) < 0;
            if(ctx.C) goto L16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34397534u, true);
            goto L10;
        L16: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397568u, 3, true);
            // After the walk, the saved result at SP+28 is passed to FUN_02026CE8. R5 then
            // restarts at 0 as the record index for L18.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34397599u;
            // L17 resume point (return address for call to 34397598)
            Recomp.PushActiveCall(34397598u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397598u)) return;
        L17: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397568u, 1, true) + CPUTiming.FetchCycles(34397600u, 1, true);
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34397656u, true);
            goto L21;
        L18: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397600u, 6, true);
            Recomp.NoteBlock(ctx, 34397602u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397602u);
            // R7 = record base (the word stored through the SP+16 pointer) + R5 × 96, so record 2
            // starts 192 bytes in. R6 indexes the record's 16-byte slots.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R6 = 0u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 96u;
            var by = ctx.R5 * ctx.R0;
            ctx.R0 = by;
            ctx.R7 = ctx.R1 + ctx.R0;
        L19: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397600u, 5, true);
            Recomp.NoteBlock(ctx, 34397614u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397614u);
            ctx.R0 = ctx.R6 << 4;
            ctx.R1 = ctx.R7 + ctx.R0;
            // A slot whose halfword at +4 is zero is skipped. Otherwise its first word is taken as
            // an index into the SP+20 table and is overwritten with that table entry.
            ctx.R0 = Loads.Halfword(ctx.R1 + 4u);
            var bz = ctx.R0;
            ctx.Z = (int)bz == 0;
            if((int)bz == 0) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397644u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34397600u, 4, true) + CPUTiming.FetchCycles(34397632u, 3, true);
                ctx.R0 = Loads.Word(ctx.R1);
                ctx.R2 = ctx.R0 << 2;
                ctx.R0 = Loads.Word(ctx.R13 + 20u);
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
                Memory.Write32(ctx.R1, ctx.R0);
                var cb = ctx.R0;
                var ca = 0u;
                var cc = cb - ca;
                ctx.N = (int)cc < 0;
                ctx.Z = cc == 0;
                ctx.C = cb >= ca;
                ctx.V = (int)((cb ^ ca) & (cb ^ cc)) < 0;
                if((int)(ctx.Z ? 1u : 0u) != 0) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34397644u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34397632u, 3, true);
                    // A non-null entry is treated as an object. The function at word +8 of the
                    // table its first word points to is called with R0 = the object.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 8u);
                    var cd = ctx.R1;
                    ctx.R14 = 34397645u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(cd, (cd & 1) != 0u);
                    ctx.R14 = 34397645u;
                    // L20 resume point (return address for indirect call to 34397644)
                    Recomp.LookupFunc(cd)(ctx);
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397644u)) return;
                }
            }
        L20: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397632u, 3, true);
            // A signed compare against 6 limits each record to slots 0–5, and 6 × 16 = 96 bytes,
            // so the slots cover the record exactly.
            ctx.R6 = ctx.R6 + 1u;
            var ce = ctx.R6;
            var cf = 6u;
            var cg = ce - cf;
            ctx.N = (int)cg < 0;
            ctx.V = (int)((ce ^ cf) & (ce ^ cg)) < 0;
            if((int)(ctx.N ? 1u : 0u) != (int)(ctx.V ? 1u : 0u)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397614u, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397632u, 3, true);
            // Moves to the next record with the index truncated to 16 bits. The loop ends when R5
            // reaches halfword[R4+2].
            ctx.R0 = ctx.R5 + 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
        L21: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397632u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
            var ch = ctx.R5;
            var ci = ctx.R0;
            ctx.C = ch >= ci;
            if(!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397602u, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397632u, 1, true) + CPUTiming.FetchCycles(34397664u, 1, true);
            // A second pass over the table runs from index 1 up to halfword[R4+4] − 1, matching
            // the indices the record walk could fill.
            ctx.R5 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34397688u, true);
            goto L24;
        L22: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397664u, 5, true);
            Recomp.NoteBlock(ctx, 34397666u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397666u);
            // For each non-null table entry, the function at word +12 of its method table is
            // called with R0 = the entry.
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            var ck = ctx.R0;
            var cl = 0u;
            var cm = ck - cl;
            ctx.N = (int)cm < 0;
            ctx.Z = cm == 0;
            ctx.C = ck >= cl;
            ctx.V = (int)((ck ^ cl) & (ck ^ cm)) < 0;
            if(ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397682u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34397664u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                var cn = ctx.R1;
                ctx.R14 = 34397683u;
                Scheduler.Cycles += CPUTiming.JumpCycles(cn, (cn & 1) != 0u);
                ctx.R14 = 34397683u;
                // L23 resume point (return address for indirect call to 34397682)
                Recomp.LookupFunc(cn)(ctx);
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397682u)) return;
            }
        L23: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397664u, 3, true);
            ctx.R0 = ctx.R5 + 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
        L24: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397664u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
            var co = ctx.R5;
            var cp = ctx.R0;
            var cq = co - cp;
            ctx.N = (int)cq < 0;
            ctx.Z = cq == 0;
            ctx.C = co >= cp;
            ctx.V = (int)((co ^ cp) & (co ^ cq)) < 0;
            if(!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397666u, true);
                goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397664u, 1, true) + CPUTiming.FetchCycles(34397696u, 2, true);
            // After the second pass, the SP+20 table is passed to FUN_02026CE8, and slot index R5
            // starts at 0.
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34397701u;
            // L25 resume point (return address for call to 34397700)
            Recomp.PushActiveCall(34397700u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397700u)) return;
        L25: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397696u, 1, true);
            ctx.R5 = 0u;
        L26: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397696u, 7, true);
            Recomp.NoteBlock(ctx, 34397702u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397702u);
            // For slot R5, every record is scanned. R12 = slot offset (R5 × 16), R1 and R2 collect
            // unsigned maxima starting from 0, R3 is the record index, and R7 the record count.
            ctx.R0 = ctx.R5 << 4;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            ctx.R3 = 0u;
            ctx.R12 = ctx.R0;
            ctx.R7 = Loads.Halfword(ctx.R4 + 2u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34397762u, true);
            goto L30;
        L27: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397696u, 6, true) + CPUTiming.FetchCycles(34397728u, 1, true);
            Recomp.NoteBlock(ctx, 34397716u);
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34397716u);
            // R6 = record base + R3 × 96. A slot index of 6 or more skips the record.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R0 = 96u;
            var cr = ctx.R3 * ctx.R0;
            ctx.R0 = cr;
            ctx.R6 = ctx.R6 + ctx.R0;
            var cs = ctx.R5;
            var ct = 6u;
            ctx.C = cs >= ct;
            if(ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397756u, true);
                goto L29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397728u, 4, true);
            ctx.R0 = ctx.R12;
            // Reads the slot's object pointer. A null slot leaves both maxima unchanged.
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R6);
            var cu = ctx.R0;
            ctx.Z = cu == 0u;
            if(ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397756u, true);
                goto L29;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397728u, 4, true);
            // R1 becomes the larger of itself and the word at object + 188. For example, R1 = 5
            // and a word of 9 give R1 = 9, while a word of 5 leaves R1 alone.
            ctx.R0 = ctx.R0 + 184u;
            ctx.R6 = Loads.Word(ctx.R0 + 4u);
            var cv = ctx.R6;
            var cw = ctx.R1;
            var cx = cv - cw;
            ctx.Z = cx == 0;
            ctx.C = cv >= cw;
            if(!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397748u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34397728u, 1, true);
                ctx.R1 = ctx.R6;
            }
        L28: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397728u, 3, true);
            // R0 still holds object + 184, so this reads object + 196 and keeps the unsigned
            // maximum in R2.
            ctx.R0 = Loads.Word(ctx.R0 + 12u);
            var cy = ctx.R0;
            var cz = ctx.R2;
            var da = cy - cz;
            ctx.Z = da == 0;
            ctx.C = cy >= cz;
            if(!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397756u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34397728u, 1, true);
                ctx.R2 = ctx.R0;
            }
        L29: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397728u, 2, true) + CPUTiming.FetchCycles(34397760u, 1, true);
            // Next record index, truncated to 16 bits.
            ctx.R0 = ctx.R3 + 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R3 = ctx.R0 >> 16;
        L30: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397760u, 2, true);
            var db = ctx.R3;
            var dc = ctx.R7;
            ctx.C = db >= dc;
            if(!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397716u, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34397760u, 2, true);
            // The call for this slot happens only when both maxima are non-zero.
            var dd = ctx.R1;
            ctx.Z = dd == 0u;
            if(ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397804u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34397760u, 2, true);
                var de = ctx.R2;
                ctx.Z = de == 0u;
                if(ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34397804u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34397760u, 9, true) + CPUTiming.FetchCycles(34397792u, 6, true);
                    // Three stack arguments, 2, 1 and 0, go at SP, SP+4 and SP+8. R0 = entry R5 of
                    // the block stored through SP+12 (entry 2 is at +368), R1 and R2 are the
                    // maxima, and R3 = 3. The function called is word +12 of the entry's method
                    // table.
                    ctx.R0 = 2u;
                    Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R0 = 1u;
                    Memory.Write32(ctx.R13 + 4u, ctx.R0);
                    ctx.R0 = 0u;
                    Memory.Write32(ctx.R13 + 8u, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R13 + 12u);
                    ctx.R3 = Loads.Word(ctx.R0);
                    ctx.R0 = 184u;
                    var df = ctx.R5 * ctx.R0;
                    ctx.R0 = df;
                    var dg = ctx.R3;
                    var dh = ctx.R0;
                    var di = dg + dh;
                    ctx.C = di < dg;
                    ctx.V = (int)((dg ^ di) & (dh ^ di)) < 0;
                    ctx.R0 = di;
                    ctx.R6 = Loads.Word(ctx.R0);
                    var dj = 3u;
                    ctx.N = (int)dj < 0;
                    ctx.Z = dj == 0;
                    ctx.R3 = dj;
                    ctx.R6 = Loads.Word(ctx.R6 + 12u);
                    var dk = ctx.R6;
                    ctx.R14 = 34397805u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(dk, (dk & 1) != 0u);
                    ctx.R14 = 34397805u;
                    // L31 resume point (return address for indirect call to 34397804)
                    Recomp.LookupFunc(dk)(ctx);
                    if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34397804u)) return;
                }
            }
        L31: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34397792u, 5, true);
            // Next slot. The outer pass runs slots 0 to 5 and ends once R5 reaches 6.
            ctx.R0 = ctx.R5 + 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            var dl = ctx.R5;
            var dm = 6u;
            ctx.C = dl >= dm;
            if(!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34397702u, true);
                goto L26;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34397792u, 3, true);
            // R4 is returned in R0. The frame is released, then R4–R7 and the return address are
            // reloaded in push order.
            var dn = ctx.R4;
            var @do = 0u;
            var dp = dn + @do;
            ctx.N = (int)dp < 0;
            ctx.Z = dp == 0;
            ctx.C = dp < dn;
            ctx.V = (int)((dn ^ dp) & (@do ^ dp)) < 0;
            ctx.R0 = dp;
            ctx.R13 = ctx.R13 + 196u;
            var dq = ctx.R13;
            var dr = dq;
            ctx.R4 = Memory.Read32(dr);
            ctx.R5 = Memory.Read32(dr + 4u);
            ctx.R6 = Memory.Read32(dr + 8u);
            ctx.R7 = Memory.Read32(dr + 12u);
            var ds = Memory.Read32(dr + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dr, 5, false);
            ctx.R13 = dq + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ds, (ds & 1) != 0u);
            // A popped address equal to the caller's return address ends normally at L32. An
            // address matching one of this function's labels jumps to that label.
            if((ds & ~1u) == @as) goto L32;
            switch(ds & ~1u) {
                case 34397504u: goto L8;
                case 34397514u: goto L9;
                case 34397534u: goto L10;
                case 34397576u: goto L14;
                case 34397586u: goto L15;
                case 34397592u: goto L16;
                case 34397602u: goto L18;
                case 34397614u: goto L19;
                case 34397644u: goto L20;
                case 34397656u: goto L21;
                case 34397666u: goto L22;
                case 34397682u: goto L23;
                case 34397688u: goto L24;
                case 34397702u: goto L26;
                case 34397716u: goto L27;
                case 34397748u: goto L28;
                case 34397756u: goto L29;
                case 34397762u: goto L30;
                case 34397804u: goto L31;
            }
            // An address inside this function's range that is not a known label throws. Any other
            // address is passed to IndirectJump, with TailJump given the saved R14 and the
            // caller's return address.
            if(((ds & ~1u) - 34397386u) < 434u) throw Recomp.JumpError("FUN_020CDCC8", 34397818u, ds);
            var dt = ctx.R14;
            Recomp.IndirectJump(ctx, ds);
            Recomp.TailJump(ctx, dt, @as);
        L32: ;
            // The Thumb state bit is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ds & 1u) << 5), 0xFF);
        }
    }
}
