/*
 * Runs a group of ARM9 routines against a shared RecompContext register file and emulated memory,
 * charging instruction fetches, literal reads and jumps to Scheduler.Cycles and servicing
 * scheduler events at each entry. FUN_0202829C and FUN_02028434 push registers on the emulated
 * stack, call other routines in a fixed order with fixed register arguments, then pop their return
 * address; the three routines between them return straight to R14. Each call site registers its
 * return address with Recomp, so when a callee unwinds the routine either stops or carries on from
 * that address. A later re-entry with a pending resume jumps to the matching label. Each routine
 * returns normally when its target equals the caller's entry R14; otherwise it makes an indirect
 * jump and then a tail jump, and it takes the Thumb bit from bit 0 of the target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Keeps R7 at 0 for the whole body, so R7 is the zero used for arguments and stores. R6
        /// stays 16 and is used twice as an argument later.
        /// </summary>
        public static void FUN_0202829C(RecompContext ctx) {
            Recomp.NoteEntry(33718940u);
            uint __terminalPC = ctx.R14 & ~1u;
            // Each address is the return address of one call below; for example, 33718968 is
            // 0x020282B8. A match skips the prologue and cycle charges, so the frame pushed on the
            // first entry must still be at ctx.R13 for the epilogue to pop correctly. With no
            // match, execution starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33718968u)) goto resume_0x020282B8;
                if (Recomp.TakePendingResume(33718992u)) goto resume_0x020282D0;
                if (Recomp.TakePendingResume(33719000u)) goto resume_0x020282D8;
                if (Recomp.TakePendingResume(33719016u)) goto resume_0x020282E8;
                if (Recomp.TakePendingResume(33719020u)) goto resume_0x020282EC;
                if (Recomp.TakePendingResume(33719040u)) goto resume_0x02028300;
                if (Recomp.TakePendingResume(33719056u)) goto resume_0x02028310;
                if (Recomp.TakePendingResume(33719080u)) goto resume_0x02028328;
                if (Recomp.TakePendingResume(33719096u)) goto resume_0x02028338;
                if (Recomp.TakePendingResume(33719100u)) goto resume_0x0202833C;
                if (Recomp.TakePendingResume(33719104u)) goto resume_0x02028340;
                if (Recomp.TakePendingResume(33719204u)) goto resume_0x020283A4;
                if (Recomp.TakePendingResume(33719216u)) goto resume_0x020283B0;
                if (Recomp.TakePendingResume(33719228u)) goto resume_0x020283BC;
                if (Recomp.TakePendingResume(33719244u)) goto resume_0x020283CC;
                if (Recomp.TakePendingResume(33719260u)) goto resume_0x020283DC;
                if (Recomp.TakePendingResume(33719276u)) goto resume_0x020283EC;
                if (Recomp.TakePendingResume(33719280u)) goto resume_0x020283F0;
            }
            // Fetch cost is charged per 32-byte-aligned span. One instruction, at 0x0202829C,
            // falls in the span from 0x02028280, and six fall in the span from 0x020282A0, up to
            // the call at 0x020282B4.
            Scheduler.Cycles += CPUTiming.FetchCycles(33718912u, 1, false) + CPUTiming.FetchCycles(33718944u, 6, false);
            Recomp.NoteBlock(ctx, 33718940u);
            // Due events run here, before any register changes, once the accumulated cycle count
            // reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33718940u);
            // Pushes R3–R9 and R14 as eight words, lowest register at the lowest address, 32 bytes
            // below the old stack pointer. The epilogue pops them from ctx.R13 in the same order,
            // so the calls must leave R13 where this line puts it.
            uint r13_bkp = ctx.R13; uint r13_248 = r13_bkp - 32;
            Write32(r13_248, ctx.R3); Write32(r13_248 + 4, ctx.R4); Write32(r13_248 + 8, ctx.R5); Write32(r13_248 + 12, ctx.R6); Write32(r13_248 + 16, ctx.R7); Write32(r13_248 + 20, ctx.R8); Write32(r13_248 + 24, ctx.R9); Write32(r13_248 + 28, ctx.R14);
            // For the eight-word burst store, CPUTiming's sequential-access saving is taken back
            // off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_248, 8, true);
            ctx.R13 = r13_bkp - 32;
            ctx.R7 = 0;

            ctx.R6 = 16;

            // Charges a word read at 0x02028404 for the constant put in R0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719300u);
            ctx.R0 = 34768784u;

            ctx.R1 = ctx.R7;

            ctx.R2 = ctx.R6;

            Scheduler.Cycles += 2;
            // The callee sees 0x020282B8 in R14, and PushActiveCall records the same address. If
            // the callee ended by unwinding, this routine returns at once, unless TryResumeAt
            // accepts this address, in which case execution carries on at the label below.
            ctx.R14 = 33718968u;
            Recomp.PushActiveCall(0x020282B8u); Funcs.FUN_01FF98E8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020282B8u)) return;
            resume_0x020282B8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33718944u, 2, false) + CPUTiming.FetchCycles(33718976u, 4, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719304u);
            ctx.R8 = 34768708u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719308u);
            ctx.R0 = 34581492u;

            ctx.R1 = 20480u;

            // R0 is the store address here. The halfword store that follows writes 0 at R8+4, and
            // R8 is kept for a second zero store at R8+12 later.
            Write32(ctx.R0, ctx.R1);
            Write16(ctx.R8 + 4, (ushort)ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33560148u, true);
            ctx.R14 = 33718992u;
            Recomp.PushActiveCall(0x020282D0u); Funcs.FUN_02001654(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020282D0u)) return;
            resume_0x020282D0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33718976u, 2, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719312u);
            ctx.R0 = 511u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33564440u, true);
            // BL 02002718
            ctx.R14 = 33719000u;
            Recomp.PushActiveCall(0x020282D8u); Funcs.FUN_02002718(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020282D8u)) return;
            resume_0x020282D8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33718976u, 2, false) + CPUTiming.FetchCycles(33719008u, 2, false);
            // These are the arguments for the first of five calls to FUN_01FF9814: R0=0,
            // R1=0x06800000, R2=0xA4000.
            ctx.R0 = ctx.R7;

            ctx.R1 = 109051904u;

            ctx.R2 = 671744u;

            Scheduler.Cycles += 2;
            ctx.R14 = 33719016u;
            Recomp.PushActiveCall(0x020282E8u); Funcs.FUN_01FF9814(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020282E8u)) return;
            resume_0x020282E8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719008u, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33565052u, true);
            // BL 0200297C
            ctx.R14 = 33719020u;
            Recomp.PushActiveCall(0x020282ECu); Funcs.FUN_0200297C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020282ECu)) return;
            resume_0x020282EC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719008u, 5, false);
            ctx.R0 = ctx.R7;

            ctx.R1 = 83886080u;

            // R9 = 0x400 is the R2 argument for the remaining four calls to FUN_01FF9814.
            ctx.R9 = 1024u;

            ctx.R2 = ctx.R9;

            Scheduler.Cycles += 2;
            ctx.R14 = 33719040u;
            Recomp.PushActiveCall(0x02028300u); Funcs.FUN_01FF9814(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028300u)) return;
            resume_0x02028300:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719040u, 4, false);
            ctx.R0 = ctx.R7;

            // The subtraction wraps modulo 2^32: 1024 − 4211081216 = 1024 + 83886080 = 83887104,
            // which is 0x05000400. That is 0x400 past the previous call's R1 of 0x05000000.
            ctx.R1 = ctx.R9 - 4211081216u;

            ctx.R2 = ctx.R9;

            Scheduler.Cycles += 2;
            ctx.R14 = 33719056u;
            Recomp.PushActiveCall(0x02028310u); Funcs.FUN_01FF9814(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028310u)) return;
            resume_0x02028310:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719040u, 4, false) + CPUTiming.FetchCycles(33719072u, 2, false);
            // Two more calls follow with R0 = 192, R2 = 0x400, and R1 set first to R4 = 0x07000000
            // and then to 0x07000400.
            ctx.R5 = 192u;

            ctx.R0 = ctx.R5;

            ctx.R4 = 117440512u;

            ctx.R1 = ctx.R4;

            ctx.R2 = ctx.R9;

            Scheduler.Cycles += 2;
            ctx.R14 = 33719080u;
            Recomp.PushActiveCall(0x02028328u); Funcs.FUN_01FF9814(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028328u)) return;
            resume_0x02028328:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719072u, 4, false);
            ctx.R0 = ctx.R5;

            ctx.R1 = ctx.R4 + 1024u;

            ctx.R2 = ctx.R9;

            Scheduler.Cycles += 2;
            ctx.R14 = 33719096u;
            Recomp.PushActiveCall(0x02028338u); Funcs.FUN_01FF9814(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028338u)) return;
            resume_0x02028338:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719072u, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33678720u, true);
            // BL 0201E580
            ctx.R14 = 33719100u;
            Recomp.PushActiveCall(0x0202833Cu); Funcs.FUN_0201E580(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202833Cu)) return;
            resume_0x0202833C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719072u, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33560848u, true);
            // BL 02001910
            ctx.R14 = 33719104u;
            Recomp.PushActiveCall(0x02028340u); Funcs.FUN_02001910(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028340u)) return;
            resume_0x02028340:;
            // Four spans cover the 25 instructions that run straight through from 0x02028340 to
            // the call at 0x020283A0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33719104u, 8, false) + CPUTiming.FetchCycles(33719136u, 8, false) + CPUTiming.FetchCycles(33719168u, 8, false) + CPUTiming.FetchCycles(33719200u, 1, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719316u);
            ctx.R5 = 67108960u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719320u);
            ctx.R1 = 4294955005u;

            // Makes four read-modify-write passes on the halfword at R5 = 0x04000060. The masks
            // clear bits 1, 12 and 13; then clear 12 and 13 and set bit 4; then clear bits 2, 12
            // and 13; then clear 12 and 13 and set bit 3. Each pass reads the location again
            // rather than reusing the value it wrote. If reads return what was written, a starting
            // value of 0 becomes 0x0010 and ends as 0x0018.
            ctx.R2 = Halfword(ctx.R5);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719324u);
            ctx.R12 = 53243u;

            ctx.R0 = ctx.R7;

            ctx.R2 = ctx.R2 & ctx.R1;

            Write16(ctx.R5, (ushort)ctx.R2);
            // 0xFFFFCFFD >> 17 = 0x7FFF. This value stays in R2 until the call at 0x020283A0,
            // which is entered with R0=0, R1=31, R2=0x7FFF and R3=63.
            ctx.R2 = ctx.R1 >> 17;

            ctx.R3 = Halfword(ctx.R5);

            ctx.R4 = 31u;

            ctx.R1 = ctx.R4;

            ctx.R3 = ctx.R3 & 4294955007u;
            ctx.R3 = ctx.R3 | 16u;

            Write16(ctx.R5, (ushort)ctx.R3);
            ctx.R14 = Halfword(ctx.R5);
            ctx.R3 = 63u;

            ctx.R12 = ctx.R14 & ctx.R12;

            Write16(ctx.R5, (ushort)ctx.R12);
            ctx.R12 = Halfword(ctx.R5);
            ctx.R12 = ctx.R12 & 4294955007u;
            ctx.R12 = ctx.R12 | 8u;

            Write16(ctx.R5, (ushort)ctx.R12);
            Write16(ctx.R8 + 12, (ushort)ctx.R7);
            // Stores 0 at the stack top. This is the slot the prologue filled with R3, and the
            // epilogue loads R3 from it, so R3 comes back as whatever that slot holds then.
            Write32(ctx.R13, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33561480u, true);
            // BL 02001B88
            ctx.R14 = 33719204u;
            Recomp.PushActiveCall(0x020283A4u); Funcs.FUN_02001B88(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020283A4u)) return;
            resume_0x020283A4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719200u, 3, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719328u);
            // Stores 0xBFFF0000 at 0x04000060 + 1312 = 0x04000580.
            ctx.R0 = 3221159936u;
            Write32(ctx.R5 + 1312, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33718808u, false);
            // BL 02028218
            ctx.R14 = 33719216u;
            Recomp.PushActiveCall(0x020283B0u); Funcs.FUN_02028218(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020283B0u)) return;
            resume_0x020283B0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719200u, 3, false);
            // R0 = 0x0400006C and R1 = 16 for FUN_02001850. Next, FUN_02001890 gets R0 = R5 − 16 =
            // 0x04000050, R1 = 31 and R2 = 0.
            ctx.R0 = ctx.R5 + 12;

            ctx.R1 = ctx.R6;

            Scheduler.Cycles += CPUTiming.JumpCycles(33560656u, true);
            // BL 02001850
            ctx.R14 = 33719228u;
            Recomp.PushActiveCall(0x020283BCu); Funcs.FUN_02001850(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020283BCu)) return;
            resume_0x020283BC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719200u, 1, false) + CPUTiming.FetchCycles(33719232u, 3, false);
            ctx.R1 = ctx.R4;

            ctx.R2 = ctx.R7;

            ctx.R0 = ctx.R5 - 16;

            Scheduler.Cycles += CPUTiming.JumpCycles(33560720u, true);
            // BL 02001890
            ctx.R14 = 33719244u;
            Recomp.PushActiveCall(0x020283CCu); Funcs.FUN_02001890(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020283CCu)) return;
            resume_0x020283CC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719232u, 4, false);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33719332u);
            // Repeats the same pair of calls with R5 = 0x0400106C, on R5 and on R5 − 28 =
            // 0x04001050. Both addresses are 0x1000 above the earlier pair.
            ctx.R5 = 67113068u;
            ctx.R1 = ctx.R6;

            ctx.R0 = ctx.R5;

            Scheduler.Cycles += CPUTiming.JumpCycles(33560656u, true);
            // BL 02001850
            ctx.R14 = 33719260u;
            Recomp.PushActiveCall(0x020283DCu); Funcs.FUN_02001850(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020283DCu)) return;
            resume_0x020283DC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719232u, 1, false) + CPUTiming.FetchCycles(33719264u, 3, false);
            ctx.R1 = ctx.R4;

            ctx.R2 = ctx.R7;

            ctx.R0 = ctx.R5 - 28;

            Scheduler.Cycles += CPUTiming.JumpCycles(33560720u, true);
            // BL 02001890
            ctx.R14 = 33719276u;
            Recomp.PushActiveCall(0x020283ECu); Funcs.FUN_02001890(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020283ECu)) return;
            resume_0x020283EC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719264u, 1, false);
            Scheduler.Cycles += CPUTiming.JumpCycles(33560500u, true);
            // BL 020017B4
            ctx.R14 = 33719280u;
            Recomp.PushActiveCall(0x020283F0u); Funcs.FUN_020017B4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020283F0u)) return;
            resume_0x020283F0:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33719264u, 4, false) + CPUTiming.FetchCycles(33719296u, 1, false);
            // 0x0400106C − 108 = 0x04001000. The word there gets bit 16 set, and its other bits
            // are kept.
            ctx.R1 = ctx.R5 - 108;

            ctx.R0 = Word(ctx.R1);

            ctx.R0 = ctx.R0 | 65536u;

            Write32(ctx.R1, ctx.R0);
            uint r13_600 = ctx.R13; uint r13_664 = r13_600;
            // Pops the eight words pushed in the prologue. The last slot goes to a local, not to
            // ctx.R14, so ctx.R14 still holds the last call's return address, 0x020283F0.
            ctx.R3 = Read32(r13_664); ctx.R4 = Read32(r13_664 + 4); ctx.R5 = Read32(r13_664 + 8); ctx.R6 = Read32(r13_664 + 12); ctx.R7 = Read32(r13_664 + 16); ctx.R8 = Read32(r13_664 + 20); ctx.R9 = Read32(r13_664 + 24); uint r14_608 = Read32(r13_664 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_664, 8, false);
            ctx.R13 = r13_600 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_608, (r14_608 & 1u) != 0);
            // The routine returns plainly only when the popped target equals the entry R14 with
            // bit 0 cleared. A target inside this routine's own body, from 0x0202829E up to but
            // not including 0x02028428, throws. For example, 0x020282B8 − 33718942 = 26 < 394, so
            // it throws, while any address below the start wraps to a huge unsigned value and
            // passes the check. Other targets go through IndirectJump and then TailJump, with the
            // R14 held before the jump and the entry return address.
            if ((r14_608 & ~1u) != __terminalPC) {
                if ((r14_608 & ~1u) - 33718942u < 394u) throw Recomp.JumpError("FUN_0202829C", 33719296u, r14_608);
                uint r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, r14_608);
                Recomp.TailJump(ctx, r14_saved, __terminalPC);
            }
            // Sets CPSR bit 5 (the Thumb state bit) from bit 0 of the return address and keeps all
            // other CPSR bits.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((r14_608 & 1u) << 5), 255);
        }
        /// <summary>
        /// Returns to R14 at once, with no stack frame. The guard range of 2 starting at 33719338
        /// covers only 0x0202842A–0x0202842B, the rest of this routine's four bytes.
        /// </summary>
        public static void FUN_02028428(RecompContext ctx) {
            Recomp.NoteEntry(33719336u);
            uint __terminalPC = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719328u, 1, false);
            Recomp.NoteBlock(ctx, 33719336u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33719336u);
            uint r14_706 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_706, (r14_706 & 1u) != 0);
            if ((r14_706 & ~1u) != __terminalPC) {
                if ((r14_706 & ~1u) - 33719338u < 2u) throw Recomp.JumpError("FUN_02028428", 33719336u, r14_706);
                uint r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, r14_706);
                Recomp.TailJump(ctx, r14_saved, __terminalPC);
            }
            // Here the Thumb bit is taken from ctx.R14, which is read after IndirectJump and
            // TailJump whenever those ran.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Works like FUN_02028428. Its guard covers 0x0202842E–0x0202842F.
        /// </summary>
        public static void FUN_0202842C(RecompContext ctx) {
            Recomp.NoteEntry(33719340u);
            uint __terminalPC = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719328u, 1, false);
            Recomp.NoteBlock(ctx, 33719340u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33719340u);
            uint r14_730 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_730, (r14_730 & 1u) != 0);
            if ((r14_730 & ~1u) != __terminalPC) {
                if ((r14_730 & ~1u) - 33719342u < 2u) throw Recomp.JumpError("FUN_0202842C", 33719340u, r14_730);
                uint r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, r14_730);
                Recomp.TailJump(ctx, r14_saved, __terminalPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Works like FUN_02028428. Its guard covers 0x02028432–0x02028433.
        /// </summary>
        public static void FUN_02028430(RecompContext ctx) {
            Recomp.NoteEntry(33719344u);
            uint __terminalPC = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719328u, 1, false);
            Recomp.NoteBlock(ctx, 33719344u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33719344u);
            uint r14_730 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_730, (r14_730 & 1u) != 0);
            if ((r14_730 & ~1u) != __terminalPC) {
                if ((r14_730 & ~1u) - 33719346u < 2u) throw Recomp.JumpError("FUN_02028430", 33719344u, r14_730);
                uint r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, r14_730);
                Recomp.TailJump(ctx, r14_saved, __terminalPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
        }
        /// <summary>
        /// Calls FUN_02028458 with R0 = 1, then calls FUN_020017F0 with R0 = 1, R1 = 0 and R2 = 1,
        /// and returns through the R14 it pushed.
        /// </summary>
        public static void FUN_02028434(RecompContext ctx) {
            Recomp.NoteEntry(33719348u);
            uint __terminalPC = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                // Resume points are the return addresses of the two calls, 0x02028444 and
                // 0x02028454.
                if (Recomp.TakePendingResume(33719364u)) goto resume_0x02028444;
                if (Recomp.TakePendingResume(33719380u)) goto resume_0x02028454;
            }
            // Charges three instructions in the span from 0x02028420 (0x02028434 to 0x0202843C)
            // and one at 0x02028440, which is the first call.
            Scheduler.Cycles += CPUTiming.FetchCycles(33719328u, 3, false) + CPUTiming.FetchCycles(33719360u, 1, false);
            Recomp.NoteBlock(ctx, 33719348u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33719348u);
            // Pushes R4 and R14 as two words, 8 bytes below the old stack pointer. The epilogue
            // pops them from ctx.R13 in the same order.
            uint r13_768 = ctx.R13; uint r13_800 = r13_768 - 8;
            Write32(r13_800, ctx.R4); Write32(r13_800 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_800, 2, true);
            ctx.R13 = r13_768 - 8;
            // R4 supplies the 1 for both calls. The second call uses it without reloading, so it
            // gets 1 only if FUN_02028458 leaves R4 as it found it.
            ctx.R4 = 1u;

            ctx.R0 = ctx.R4;

            Scheduler.Cycles += CPUTiming.JumpCycles(33719384u, true);
            // BL 02028458
            ctx.R14 = 33719364u;
            Recomp.PushActiveCall(0x02028444u); Funcs.FUN_02028458(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028444u)) return;
            resume_0x02028444:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33719360u, 4, false);
            ctx.R0 = ctx.R4;

            ctx.R2 = ctx.R4;

            ctx.R1 = 0u;

            Scheduler.Cycles += CPUTiming.JumpCycles(33560560u, true);
            // BL 020017F0
            ctx.R14 = 33719380u;
            Recomp.PushActiveCall(0x02028454u); Funcs.FUN_020017F0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028454u)) return;
            resume_0x02028454:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33719360u, 1, false);
            uint r13_856 = ctx.R13; uint r13_888 = r13_856;
            // The popped R14 goes to a local, and the saved R4 is restored for the caller.
            ctx.R4 = Read32(r13_888); uint r14_840 = Read32(r13_888 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_888, 2, false);
            ctx.R13 = r13_856 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_840, (r14_840 & 1u) != 0);
            if ((r14_840 & ~1u) != __terminalPC) {
                // 33719350 + 34 = 33719384, which is 0x02028458, the entry of FUN_02028458. Any
                // target from 0x02028436 up to 0x02028457 throws, and a target below the start
                // wraps and passes.
                if ((r14_840 & ~1u) - 33719350u < 34u) throw Recomp.JumpError("FUN_02028434", 33719380u, r14_840);
                uint r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, r14_840);
                Recomp.TailJump(ctx, r14_saved, __terminalPC);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((r14_840 & 1u) << 5), 255);
        }
    }
}
