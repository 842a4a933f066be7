/*
 * Walks four 56-byte records starting at the address passed in R0 and hands fields from each to a
 * series of callees, all of which receive R0 = SP+4, a pointer into a 16-byte local area. Before
 * the loop it passes that area to FUN_020C98B0, then to FUN_020C98BC with the caller's R1 and 656.
 * For each record it calls FUN_020C99A0 once, then FUN_020C9B44 ten times, each time with a value
 * in R2 and a small count in R1. The last value comes from FUN_020185C8 and FUN_02018580, or is 0
 * when the record's word at +0x20 is 0. Every call site and every internal branch target is also a
 * resume point, so an unwound call can re-enter this method midway through a record.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020B475C
        public static void FUN_020B475C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B475Cu);
            uint returnTarget;
            // Clearing bit 0 turns the entry link register into a plain address, which the
            // epilogue compares with the popped return word to decide whether this is a normal
            // return.
            returnTarget = ctx.R14 & ~0x1u;
            // On re-entry, each listed address jumps straight to its label. The addresses after
            // calls match the values given to PushActiveCall. The others, 0x020B4780, 0x020B47D8
            // to 0x020B47F6, 0x020B4846 and 0x020B4848, are the loop head and branch targets, the
            // same ones the epilogue switch handles.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B476Au)) goto L0;
                if (Recomp.TakePendingResume(0x020B4776u)) goto L1;
                if (Recomp.TakePendingResume(0x020B4780u)) goto L2;
                if (Recomp.TakePendingResume(0x020B4792u)) goto L3;
                if (Recomp.TakePendingResume(0x020B47A0u)) goto L4;
                if (Recomp.TakePendingResume(0x020B47AEu)) goto L5;
                if (Recomp.TakePendingResume(0x020B47BCu)) goto L6;
                if (Recomp.TakePendingResume(0x020B47CAu)) goto L7;
                if (Recomp.TakePendingResume(0x020B47D8u)) goto L8;
                if (Recomp.TakePendingResume(0x020B47E2u)) goto L9;
                if (Recomp.TakePendingResume(0x020B47ECu)) goto L10;
                if (Recomp.TakePendingResume(0x020B47F6u)) goto L11;
                if (Recomp.TakePendingResume(0x020B47FEu)) goto L12;
                if (Recomp.TakePendingResume(0x020B480Au)) goto L13;
                if (Recomp.TakePendingResume(0x020B4814u)) goto L14;
                if (Recomp.TakePendingResume(0x020B481Eu)) goto L15;
                if (Recomp.TakePendingResume(0x020B4828u)) goto L16;
                if (Recomp.TakePendingResume(0x020B483Au)) goto L17;
                if (Recomp.TakePendingResume(0x020B4842u)) goto L18;
                if (Recomp.TakePendingResume(0x020B4846u)) goto L19;
                if (Recomp.TakePendingResume(0x020B4848u)) goto L20;
                if (Recomp.TakePendingResume(0x020B4850u)) goto L21;
            }
            // Fetch cost for the entry block is charged before any work, so HandleEvents below
            // sees the updated cycle count.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4740u, 2, true) + CPUTiming.FetchCycles(0x020B4760u, 5, true);
            Recomp.NoteBlock(ctx, 0x020B475Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B475Cu);
            uint sp;
            sp = ctx.R13 - 0x18u;
            // Saves R3–R7 and LR as six words at SP-0x18 upward, in register order. The epilogue
            // reads them back from the same offsets.
            NTRModern.ARM9.Memory.Write32(sp + 0x0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp + 0x4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp + 0x8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp + 0xC, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp + 0x10, ctx.R7);
            NTRModern.ARM9.Memory.Write32(sp + 0x14, ctx.R14);
            // Six consecutive stores are cheaper than six separate ones, so the sequential saving
            // is taken back from the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            // SP drops 0x18 for the saved registers, then another 0x10 for locals. The word at
            // [SP] is written at L1, and SP+4 is the pointer passed as R0 to every callee.
            ctx.R13 = ctx.R13 - 0x18u;
            ctx.R13 = ctx.R13 - 0x10u;
            // R4 keeps the record base for the whole loop, because R0 is reused for callee
            // arguments.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R13 + 0x4u;
            uint val252;
            uint val253;
            uint res253;
            // Adding zero copies R1 into R5 and sets flags from it. R5 carries the caller's R1
            // across the first call so it can be passed again at L0.
            val252 = ctx.R1;
            val253 = 0x0u;
            res253 = val252 + val253;
            ctx.N = (int)res253 < 0;
            ctx.Z = res253 == 0u;
            ctx.C = res253 < val252;
            ctx.V = (int)((val252 ^ res253) & (val253 ^ res253)) < 0;
            ctx.R5 = res253;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98B0u, true);
            // R14 gets the call-site address with bit 0 set, while PushActiveCall records the even
            // address that the resume list at the top matches.
            ctx.R14 = 0x020B476Bu;
            Recomp.PushActiveCall(0x020B476Au);
            Funcs.FUN_020C98B0(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and the resume target is not this call site, the method
            // returns at once, leaving the rest of the work for a later resumed entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B476Au)) return;
            L0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4760u, 6, true);
            ctx.R2 = 41;
            ctx.R0 = ctx.R13 + 0x4u;
            uint val254;
            uint val255;
            uint res255;
            val254 = ctx.R5;
            val255 = 0x0u;
            res255 = val254 + val255;
            ctx.V = (int)((val254 ^ res255) & (val255 ^ res255)) < 0;
            ctx.R1 = res255;
            uint val256;
            // 41 << 4 = 656 (0x290). Bit 28 of 41 is clear, so C ends up 0.
            val256 = ctx.R2 << 0x4;
            ctx.N = (int)val256 < 0;
            ctx.Z = val256 == 0u;
            ctx.C = (ctx.R2 & 0x10000000) != 0u;
            ctx.R2 = val256;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C98BCu, true);
            ctx.R14 = 0x020B4777u;
            Recomp.PushActiveCall(0x020B4776u);
            Funcs.FUN_020C98BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4776u)) return;
            L1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4760u, 5, true);
            ctx.R6 = 0;
            ctx.R1 = 1;
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            L2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4780u, 9, true);
            // The loop head is its own block, so events can be serviced once per record as well as
            // at entry.
            Recomp.NoteBlock(ctx, 0x020B4780u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B4780u);
            ctx.R0 = 56;
            ctx.R5 = ctx.R6;
            uint val257;
            // R5 = index * 56 is the record's byte offset. For example, index 2 gives 112, so R7 =
            // R4 + 112.
            val257 = ctx.R0 * ctx.R5;
            ctx.R5 = val257;
            ctx.R7 = ctx.R4 + ctx.R5;
            ctx.R0 = ctx.R13 + 0x4u;
            // FUN_020C99A0 gets the local area, 80, and the address 4 bytes into the current
            // record.
            ctx.R1 = 80;
            uint val258;
            uint val259;
            uint res259;
            val258 = ctx.R7;
            val259 = 0x4u;
            res259 = val258 + val259;
            ctx.N = (int)res259 < 0;
            ctx.Z = res259 == 0u;
            ctx.C = res259 < val258;
            ctx.V = (int)((val258 ^ res259) & (val259 ^ res259)) < 0;
            ctx.R2 = res259;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C99A0u, true);
            ctx.R14 = 0x020B4793u;
            Recomp.PushActiveCall(0x020B4792u);
            Funcs.FUN_020C99A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4792u)) return;
            L3:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4780u, 7, true);
            // Shifting left by 31 and then right by 31 isolates bit 0 of the record's first
            // halfword. R1 = 1 matches that 1-bit width.
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R5);
            ctx.R0 = ctx.R13 + 0x4u;
            ctx.R1 = 1;
            uint val260;
            ctx.R2 = ctx.R2 << 0x1F;
            val260 = ctx.R2 >> 0x1F;
            ctx.N = (int)val260 < 0;
            ctx.Z = val260 == 0u;
            ctx.C = (ctx.R2 & 0x40000000) != 0u;
            ctx.R2 = val260;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B47A1u;
            Recomp.PushActiveCall(0x020B47A0u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B47A0u)) return;
            L4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47A0u, 7, true);
            // Shifting left by 27 and then right by 28 keeps bits 1–4, and R1 = 4 matches. For
            // example, halfword 0x003A gives (0x3A >> 1) & 0xF = 13.
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R5);
            ctx.R0 = ctx.R13 + 0x4u;
            ctx.R1 = 4;
            uint val261;
            ctx.R2 = ctx.R2 << 0x1B;
            val261 = ctx.R2 >> 0x1C;
            ctx.N = (int)val261 < 0;
            ctx.Z = val261 == 0u;
            ctx.C = (ctx.R2 & 0x8000000) != 0u;
            ctx.R2 = val261;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B47AFu;
            Recomp.PushActiveCall(0x020B47AEu);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B47AEu)) return;
            L5:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47A0u, 7, true);
            // Shifting left by 25 and then right by 30 keeps bits 5–6, and R1 = 2 matches. For
            // example, 0x003A gives (0x3A >> 5) & 3 = 1.
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R5);
            ctx.R0 = ctx.R13 + 0x4u;
            ctx.R1 = 2;
            uint val262;
            ctx.R2 = ctx.R2 << 0x19;
            val262 = ctx.R2 >> 0x1E;
            ctx.N = (int)val262 < 0;
            ctx.Z = val262 == 0u;
            ctx.C = (ctx.R2 & 0x20000000) != 0u;
            ctx.R2 = val262;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B47BDu;
            Recomp.PushActiveCall(0x020B47BCu);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B47BCu)) return;
            L6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47A0u, 2, true) + CPUTiming.FetchCycles(0x020B47C0u, 5, true);
            // Takes the low 10 bits of the halfword at record+2, with R1 = 10. For example, 0xFC05
            // gives 5.
            ctx.R2 = Loads.Halfword(ctx.R7 + 0x2);
            ctx.R0 = ctx.R13 + 0x4u;
            ctx.R1 = 10;
            uint val263;
            ctx.R2 = ctx.R2 << 0x16;
            val263 = ctx.R2 >> 0x16;
            ctx.N = (int)val263 < 0;
            ctx.Z = val263 == 0u;
            ctx.C = (ctx.R2 & 0x200000) != 0u;
            ctx.R2 = val263;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B47CBu;
            Recomp.PushActiveCall(0x020B47CAu);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B47CAu)) return;
            L7:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47C0u, 6, true);
            uint val264;
            uint val265;
            uint res265;
            // R0 is set to the record address only so it can be used as the base for the halfword
            // load at +0x10. The loaded halfword then stays in R0 for the bit tests.
            val264 = ctx.R7;
            val265 = 0x0u;
            res265 = val264 + val265;
            ctx.C = res265 < val264;
            ctx.V = (int)((val264 ^ res265) & (val265 ^ res265)) < 0;
            ctx.R0 = res265;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x10);
            ctx.R1 = 1;
            ctx.R2 = 0;
            uint val266;
            val266 = ctx.R1 & ctx.R0;
            ctx.Z = val266 == 0u;
            // Builds a 4-bit value in R2 from the halfword's bits: bit 0 gives 1, bit 1 gives 2,
            // bit 2 gives 4, bit 5 gives 8. For example, 0x0025 has bits 0, 2 and 5 set, giving
            // 13.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B47D8u, true);
                goto L8;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47C0u, 1, true);
            // The 1 for bit 0 comes from the word stored at [SP] at L1, not from an immediate.
            ctx.R2 = Loads.Word(ctx.R13);
            L8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47C0u, 3, true);
            ctx.R1 = 2;
            uint val267;
            val267 = ctx.R1 & ctx.R0;
            ctx.Z = val267 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B47E2u, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47C0u, 1, true) + CPUTiming.FetchCycles(0x020B47E0u, 1, true);
            ctx.R1 = 2;
            ctx.R2 = ctx.R2 | ctx.R1;
            L9:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47E0u, 3, true);
            ctx.R1 = 4;
            uint val268;
            val268 = ctx.R1 & ctx.R0;
            ctx.Z = val268 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B47ECu, true);
                goto L10;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47E0u, 2, true);
            ctx.R1 = 4;
            ctx.R2 = ctx.R2 | ctx.R1;
            L10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47E0u, 3, true);
            ctx.R1 = 32;
            uint val269;
            val269 = ctx.R0 & ctx.R1;
            ctx.Z = val269 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B47F6u, true);
                goto L11;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47E0u, 2, true);
            // R0 is overwritten here, but the halfword is no longer needed after this test.
            ctx.R0 = 8;
            ctx.R2 = ctx.R2 | ctx.R0;
            L11:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47E0u, 4, true);
            ctx.R0 = ctx.R13 + 0x4u;
            uint val270;
            // R1 = 4 matches the four possible flag bits assembled in R2.
            val270 = 4;
            ctx.N = (int)val270 < 0;
            ctx.Z = val270 == 0u;
            ctx.R1 = val270;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B47FFu;
            Recomp.PushActiveCall(0x020B47FEu);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B47FEu)) return;
            L12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B47E0u, 1, true) + CPUTiming.FetchCycles(0x020B4800u, 5, true);
            uint val271;
            uint val272;
            uint res272;
            // R5 becomes the record's absolute address, R4 + offset. This is harmless because R5
            // and R7 are both recomputed from R6 at L2 on every iteration.
            val271 = ctx.R4;
            val272 = ctx.R5;
            res272 = val271 + val272;
            ctx.C = res272 < val271;
            ctx.V = (int)((val271 ^ res272) & (val272 ^ res272)) < 0;
            ctx.R5 = res272;
            // The words at record+0x14, +0x18, +0x2C and +0x30 are each passed whole with R1 = 14.
            ctx.R2 = Loads.Word(ctx.R5 + 0x14);
            ctx.R0 = ctx.R13 + 0x4u;
            uint val273;
            val273 = 14;
            ctx.N = (int)val273 < 0;
            ctx.Z = val273 == 0u;
            ctx.R1 = val273;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B480Bu;
            Recomp.PushActiveCall(0x020B480Au);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B480Au)) return;
            L13:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4800u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 0x18);
            ctx.R0 = ctx.R13 + 0x4u;
            uint val274;
            val274 = 14;
            ctx.N = (int)val274 < 0;
            ctx.Z = val274 == 0u;
            ctx.R1 = val274;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B4815u;
            Recomp.PushActiveCall(0x020B4814u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4814u)) return;
            L14:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4800u, 5, true);
            ctx.R2 = Loads.Word(ctx.R5 + 0x2C);
            ctx.R0 = ctx.R13 + 0x4u;
            uint val275;
            val275 = 14;
            ctx.N = (int)val275 < 0;
            ctx.Z = val275 == 0u;
            ctx.R1 = val275;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B481Fu;
            Recomp.PushActiveCall(0x020B481Eu);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B481Eu)) return;
            L15:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4800u, 1, true) + CPUTiming.FetchCycles(0x020B4820u, 4, true);
            ctx.R2 = Loads.Word(ctx.R5 + 0x30);
            ctx.R0 = ctx.R13 + 0x4u;
            uint val276;
            val276 = 14;
            ctx.N = (int)val276 < 0;
            ctx.Z = val276 == 0u;
            ctx.R1 = val276;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B4829u;
            Recomp.PushActiveCall(0x020B4828u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4828u)) return;
            L16:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4820u, 3, true);
            // R7 is reused to hold the word at record+0x20. If that word is 0, both calls below
            // are skipped and L19 passes 0 instead.
            ctx.R7 = Loads.Word(ctx.R5 + 0x20);
            uint val277;
            uint val278;
            uint val279;
            val277 = ctx.R7;
            val278 = 0x0u;
            val279 = val277 - val278;
            ctx.Z = val279 == 0u;
            ctx.C = val277 >= val278;
            ctx.V = (int)((val277 ^ val278) & (val277 ^ val279)) < 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4846u, true);
                goto L19;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4820u, 6, true);
            // FUN_020185C8 receives the word at record+0x24, 0, 50 and 0 in R0–R3. Its R0 and R1
            // results stay in place as the first two arguments of FUN_02018580, alongside R2 = the
            // +0x20 word and R3 = 0.
            ctx.R0 = Loads.Word(ctx.R5 + 0x24);
            ctx.R1 = 0;
            ctx.R2 = 50;
            uint val280;
            val280 = 0x0u;
            ctx.N = (int)val280 < 0;
            ctx.Z = val280 == 0u;
            ctx.R3 = val280;
            // Unlike the other calls, these two charge jump cycles with the last argument false.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
            ctx.R14 = 0x020B483Bu;
            Recomp.PushActiveCall(0x020B483Au);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B483Au)) return;
            L17:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4820u, 3, true) + CPUTiming.FetchCycles(0x020B4840u, 1, true);
            uint val281;
            uint val282;
            uint res282;
            val281 = ctx.R7;
            val282 = 0x0u;
            res282 = val281 + val282;
            ctx.C = res282 < val281;
            ctx.V = (int)((val281 ^ res282) & (val282 ^ res282)) < 0;
            ctx.R2 = res282;
            uint val283;
            val283 = 0x0u;
            ctx.N = (int)val283 < 0;
            ctx.Z = val283 == 0u;
            ctx.R3 = val283;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018580u, false);
            ctx.R14 = 0x020B4843u;
            Recomp.PushActiveCall(0x020B4842u);
            Funcs.FUN_02018580(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4842u)) return;
            L18:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4840u, 2, true);
            uint val284;
            uint val285;
            uint res285;
            val284 = ctx.R0;
            val285 = 0x0u;
            res285 = val284 + val285;
            ctx.C = res285 < val284;
            ctx.V = (int)((val284 ^ res285) & (val285 ^ res285)) < 0;
            // The R0 result of FUN_02018580 becomes the value for the final FUN_020C9B44 call.
            ctx.R2 = res285;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4848u, true);
            goto L20;
            L19:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4840u, 1, true);
            ctx.R2 = 0;
            L20:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4840u, 4, true);
            ctx.R0 = ctx.R13 + 0x4u;
            uint val286;
            // The last call of each record uses R1 = 6, whether R2 came from the two calls or is
            // 0.
            val286 = 6;
            ctx.N = (int)val286 < 0;
            ctx.Z = val286 == 0u;
            ctx.R1 = val286;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9B44u, true);
            ctx.R14 = 0x020B4851u;
            Recomp.PushActiveCall(0x020B4850u);
            Funcs.FUN_020C9B44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4850u)) return;
            L21:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4840u, 3, true);
            // After incrementing, R6 is compared with 4, and N != V (signed less-than) loops back.
            // So records at offsets 0, 56, 112 and 168 are handled, and the loop exits when R6
            // reaches 4.
            ctx.R6 = ctx.R6 + 1;
            uint val287;
            uint val288;
            uint val289;
            val287 = ctx.R6;
            val288 = 0x4u;
            val289 = val287 - val288;
            ctx.N = (int)val289 < 0;
            ctx.Z = val289 == 0u;
            ctx.C = val287 >= val288;
            ctx.V = (int)((val287 ^ val288) & (val287 ^ val289)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4780u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4840u, 2, true);
            // Releasing the 0x10 local area first puts SP back on the saved-register block, so the
            // reads below use the same offsets as the saves at entry.
            ctx.R13 = ctx.R13 + 0x10u;
            uint val290;
            uint val291;
            val290 = ctx.R13;
            val291 = val290;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(val291);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(val291 + 0x4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(val291 + 0x8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(val291 + 0xCu);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(val291 + 0x10u);
            uint val292;
            // The sixth saved word, stored from LR at entry, is used as the return address instead
            // of being loaded into R14.
            val292 = NTRModern.ARM9.Memory.Read32(val291 + 0x14u);
            // The six sequential loads are credited in the same way as the stores at entry.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(val291, 6, false);
            ctx.R13 = val290 + 0x18u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(val292, ((val292 & 0x1u) != 0u));
            // A popped address equal to the entry link register, ignoring bit 0, is the normal
            // return and skips straight to the CPSR update.
            if((val292 & ~0x1u) != returnTarget)
            {
                uint returnAddress;
                uint unaligned;
                unaligned = val292 & ~0x1u;
                // Targets that are labels inside this method continue from there instead of
                // leaving the method.
                switch (unaligned)
                {
                    case 0x020B4780: goto L2;
                    case 0x020B47D8: goto L8;
                    case 0x020B47E2: goto L9;
                    case 0x020B47EC: goto L10;
                    case 0x020B47F6: goto L11;
                    case 0x020B4846: goto L19;
                    case 0x020B4848: goto L20;
                }
                // Any other address between 0x020B475E and 0x020B4859 has no label here, so it
                // raises a jump error naming this method.
                if((val292 & ~0x1u) >= 0x020B475Eu && (val292 & ~0x1u) <= 0x020B4859u) throw Recomp.JumpError("FUN_020B475C", 0x020B4858u, val292);
                // Addresses outside the method are dispatched through IndirectJump, then TailJump
                // receives the current R14 and the entry return target.
                returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, val292);
                Recomp.TailJump(ctx, returnAddress, returnTarget);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the state after
            // return follows the low bit of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (val292 & 0x1u) << 5, 0xFF);
        }
    }
}
