/*
 * Emulates the ARM9 routine at 0x020d47ec on a RecompContext, adding scheduler cycles for each
 * fetch, jump and memory burst. With R0 zero it only calls FUN_0206A638 on a block 0x240 bytes
 * past the word at 0x0219e1ec, then pops and returns. Otherwise it selects a 0x70-byte record at
 * 0x021a0bcc indexed by R1. It copies that record's fields into the block at R6 and into the
 * structures returned by FUN_0206BF14 and FUN_0206BF90. Each helper call is wrapped in
 * PushActiveCall/PopActiveCall, and a pending resume on entry jumps straight to the matching
 * label. Both exits pop the saved registers and dispatch on the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Arguments arrive in ctx.R0 (zero selects the short path), ctx.R1 (record index) and
        /// ctx.R2 (kept in R7 and tested for zero twice); ctx.R13 is lowered by 24 bytes for the
        /// frame.
        /// </summary>
        public static void FUN_020D47EC(RecompContext ctx) {
            Recomp.NoteEntry(0x020d47ecu); // entry FUN_020D47EC
            // Return address with bit 0 cleared; each pop compares the popped value against it,
            // and only a match counts as an ordinary return to the caller.
            uint lrInitial020d47ec = ctx.R14 & ~1u;
            // When a resume is pending, control enters at the first block whose address
            // TakePendingResume accepts, skipping the prologue so the registers and stack frame
            // already in ctx are used as they stand. If none matches, execution runs from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020d4808u)) { goto block_0x020d4808; }
                if (Recomp.TakePendingResume(0x020d4814u)) { goto block_0x020d4814; }
                if (Recomp.TakePendingResume(0x020d481eu)) { goto block_0x020d481e; }
                if (Recomp.TakePendingResume(0x020d4834u)) { goto block_0x020d4834; }
                if (Recomp.TakePendingResume(0x020d4836u)) { goto block_0x020d4836; }
                if (Recomp.TakePendingResume(0x020d4842u)) { goto block_0x020d4842; }
                if (Recomp.TakePendingResume(0x020d484eu)) { goto block_0x020d484e; }
                if (Recomp.TakePendingResume(0x020d4850u)) { goto block_0x020d4850; }
                if (Recomp.TakePendingResume(0x020d4880u)) { goto block_0x020d4880; }
                if (Recomp.TakePendingResume(0x020d488cu)) { goto block_0x020d488c; }
                if (Recomp.TakePendingResume(0x020d4894u)) { goto block_0x020d4894; }
                if (Recomp.TakePendingResume(0x020d48acu)) { goto block_0x020d48ac; }
                if (Recomp.TakePendingResume(0x020d48b4u)) { goto block_0x020d48b4; }
                if (Recomp.TakePendingResume(0x020d4918u)) { goto block_0x020d4918; }
                if (Recomp.TakePendingResume(0x020d491au)) { goto block_0x020d491a; }
                if (Recomp.TakePendingResume(0x020d4922u)) { goto block_0x020d4922; }
            }
            // Charges the fetch cost of the entry block before anything runs.
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020d47e0u, 10, true) + CPUTiming.FetchCycles(0x020d4800u, 3, true);
            Recomp.NoteBlock(ctx, 0x020d47ecu); // block 0x020d47ec
            // Pending scheduler events are handled once the cycle counter reaches NextEvent,
            // before the prologue touches memory.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020d47ecu);
            }
            // Builds the 24-byte frame: R3 at the new stack pointer, then R4 to R7 and R14 at
            // offsets 4 to 20. The slot holding R3 is later reused as a local variable, which is
            // why the pop hands its value back in R3.
            uint Tsp020d4818 = ctx.R13;
            uint T0020d4818 = Tsp020d4818 - 0x18u;
            NTRModern.ARM9.Memory.Write32(T0020d4818, ctx.R3);
            NTRModern.ARM9.Memory.Write32(T0020d4818 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(T0020d4818 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(T0020d4818 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(T0020d4818 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(T0020d4818 + 20, ctx.R14);
            // Six sequential stores cost less than six separate ones, so the saving is taken off
            // the counter.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(T0020d4818, 6, true);
            ctx.R13 = Tsp020d4818 - 0x18u;
            ctx.R7 = ctx.R2;
            ctx.R2 = 0x00000070u;
            // R4 becomes the address of record R1 in a table of 0x70-byte records at 0x021a0bcc;
            // for R1 = 2 that is 0x021a0bcc + 0xe0 = 0x021a0cac. The product is a plain 32-bit
            // multiply with no range check on R1.
            uint Umul020d4818 = ctx.R1 * ctx.R2;
            ctx.R2 = Umul020d4818;
            // Each literal load is charged as a word read at the literal's address, and the
            // constant is then put in the register directly.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d4924u);
            ctx.R3 = 0x021a0bccu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020d4928u);
            ctx.R1 = 0x0219e1ecu;
            ctx.R4 = ctx.R3 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R1);
            // 9 << 6 is 0x240, so R6 is the block 0x240 bytes past the pointer stored at
            // 0x0219e1ec. Every FUN_0206A638 call except the one on R5 + 0x60 gets R6.
            ctx.R1 = 0x00000009u << 6;
            ctx.R6 = ctx.R2 + ctx.R1;
            // Only Z is set here; a zero R0 skips all record copying and goes straight to the
            // FUN_0206A638(R6, 0) call at block 0x020d491a.
            uint Cmp020d4818 = ctx.R0;
            ctx.Z = Cmp020d4818 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4800u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d491au, true);
                goto block_0x020d491a;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4808u, true);
        block_0x020d4808:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4800u, 6, true);
            ctx.R1 = 0u;
            // Zeroes the local slot at [sp]. Only the R7 path below overwrites it, with
            // FUN_020C9EE4's result.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            // R0 = R6 is done as an add of zero, so C and V always end cleared: a + 0 is never
            // below a, and a ^ a is zero. R1 = 0 then sets Z and clears N.
            uint Add020d4830 = ctx.R6;
            uint Binary020d4830 = 0u + 0u;
            ctx.C = (Add020d4830 + Binary020d4830) < Add020d4830;
            ctx.V = (int)((Add020d4830 ^ (Add020d4830 + Binary020d4830)) & (Binary020d4830 ^ (Add020d4830 + Binary020d4830))) < 0;
            ctx.R0 = Add020d4830 + Binary020d4830;
            uint Binary020d4830_1 = 0u;
            ctx.N = (int)Binary020d4830_1 < 0;
            ctx.Z = Binary020d4830_1 == 0u;
            ctx.R1 = Binary020d4830_1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638u, true);
            // R14 holds the resume address with bit 0 set; the same value with bit 0 clear is the
            // label resumed after unwinding.
            ctx.R14 = 0x020d4815u;
            Recomp.PushActiveCall(0x020d4814u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding, execution continues here only when TryResumeAt
            // claims this address; otherwise the method returns without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4814u)) {
                return;
            }
        block_0x020d4814:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4800u, 5, true);
            uint Add020d4844 = ctx.R6;
            uint Binary020d4844 = 0u + 0u;
            ctx.C = (Add020d4844 + Binary020d4844) < Add020d4844;
            ctx.V = (int)((Add020d4844 ^ (Add020d4844 + Binary020d4844)) & (Binary020d4844 ^ (Add020d4844 + Binary020d4844))) < 0;
            ctx.R0 = Add020d4844 + Binary020d4844;
            // FUN_0206BF14 gets (R6, 1, 0xef); its R0 result is kept in R5 as the base for the
            // next set of writes.
            ctx.R1 = 0x00000001u + 0u;
            uint Binary020d4844_1 = 0x000000efu + 0u;
            ctx.N = (int)Binary020d4844_1 < 0;
            ctx.Z = Binary020d4844_1 == 0u;
            ctx.R2 = Binary020d4844_1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf14u, true);
            ctx.R14 = 0x020d481fu;
            Recomp.PushActiveCall(0x020d481eu);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d481eu)) {
                return;
            }
        block_0x020d481e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4800u, 1, true) + CPUTiming.FetchCycles(0x020d4820u, 6, true);
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x00000005u + 0u;
            // Stores 5 at R6+20 and the byte at record offset 13 at R6+32.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 20, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 13);
            uint Binary020d4868 = ctx.R7;
            uint Binary020d4868_1 = 0u;
            // Compares R7 with zero; only Z drives the branch, and the C and V results are left in
            // ctx as flag state.
            uint Cmp020d4868 = Binary020d4868 - Binary020d4868_1;
            ctx.Z = Cmp020d4868 == 0u;
            ctx.C = Binary020d4868 >= Binary020d4868_1;
            ctx.V = (int)((Binary020d4868 ^ Binary020d4868_1) & (Binary020d4868 ^ Cmp020d4868)) < 0;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 32, ctx.R0);
            // With R7 zero, FUN_020C9EE4 is skipped and the local slot keeps its zero.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4836u, true);
                goto block_0x020d4836;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4820u, 4, true);
            // Reads back the local slot zeroed at block 0x020d4808 as the second argument, with R0
            // = 1 as the first.
            ctx.R1 = Loads.Word(ctx.R13);
            uint Binary020d4868_2 = 0x00000001u + 0u;
            ctx.N = (int)Binary020d4868_2 < 0;
            ctx.Z = Binary020d4868_2 == 0u;
            ctx.R0 = Binary020d4868_2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020c9ee4u, true);
            ctx.R14 = 0x020d4835u;
            Recomp.PushActiveCall(0x020d4834u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4834u)) {
                return;
            }
        block_0x020d4834:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4820u, 1, true);
            // Keeps FUN_020C9EE4's result in the local slot, which block 0x020d4836 then copies to
            // R6+36.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
        block_0x020d4836:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4820u, 5, true);
            // R6+36 gets the local slot: zero when R7 was zero, otherwise whatever the slot holds
            // after the call.
            ctx.R0 = Loads.Word(ctx.R13);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 36, ctx.R0);
            // R0 is preloaded with 1 and the R7 == 0 case overwrites it, so R6+40 becomes 1 for
            // nonzero R7 and 0 otherwise.
            ctx.R0 = 0x00000001u + 0u;
            uint Binary020d4876 = ctx.R7;
            ctx.Z = Binary020d4876 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4840u, 1, true);
                ctx.R0 = 0x00000000u + 0u;
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4842u, true);
            }
        block_0x020d4842:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4840u, 4, true);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 40, ctx.R0);
            // R6+44 becomes 1 when the byte at record offset 12 equals 15, otherwise 0; for a byte
            // of 14, Z is clear and block 0x020d484e loads 0.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 12);
            uint Sub020d4882 = ctx.R0;
            uint Binary020d4882_1 = 0x0000000fu;
            uint Cmp020d4882 = Sub020d4882 - Binary020d4882_1;
            ctx.Z = Cmp020d4882 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4840u, 2, true);
                ctx.R0 = 0x00000001u + 0u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4850u, true);
                goto block_0x020d4850;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d484eu, true);
        block_0x020d484e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4840u, 1, true);
            ctx.R0 = 0x00000000u + 0u;
        block_0x020d4850:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4840u, 8, true) + CPUTiming.FetchCycles(0x020d4860u, 16, true);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 44, ctx.R0);
            // Copies record halfwords at offsets 16, 24 and 26 to R5+32, R5+36 and R5+40. It
            // writes 0xc4 (196) to R5+24, R5+72 and R5+120, ~0xc3 to R5+0xa8 and 0x62 to R5+0xdc.
            ctx.R0 = Loads.Halfword(ctx.R4 + 16);
            // ~0xc3 is 0xffffff3c, the 32-bit form of -196, the negative of the 0xc4 stored below.
            ctx.R1 = ~0x000000c3u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 32, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 24);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 36, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 26);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 40, ctx.R0);
            ctx.R0 = 0x000000c4u;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 120, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 72, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 24, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x000000a8u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0x00000062u;
            // R0 = R5 + 0xdc with all four flags computed, then 0x62 is stored there.
            uint Add020d488c = ctx.R0;
            uint Binary020d488c = 0x000000dcu + 0u;
            ctx.N = (int)(Add020d488c + Binary020d488c) < 0;
            ctx.Z = (Add020d488c + Binary020d488c) == 0u;
            ctx.C = (Add020d488c + Binary020d488c) < Add020d488c;
            ctx.V = (int)((Add020d488c ^ (Add020d488c + Binary020d488c)) & (Binary020d488c ^ (Add020d488c + Binary020d488c))) < 0;
            ctx.R0 = Add020d488c + Binary020d488c;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // FUN_02079790 is called twice. The first call gets the halfwords at record offsets 16
            // and 18, the second gets offset 16 plus one with the same offset 18. The first result
            // is held in R7.
            ctx.R0 = Loads.Halfword(ctx.R4 + 16);
            ctx.R1 = Loads.Halfword(ctx.R4 + 18);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02079790u, true);
            ctx.R14 = 0x020d4881u;
            Recomp.PushActiveCall(0x020d4880u);
            Funcs.FUN_02079790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4880u)) {
                return;
            }
        block_0x020d4880:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4880u, 6, true);
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R4 + 16);
            ctx.R1 = Loads.Halfword(ctx.R4 + 18);
            uint Add020d48c0 = ctx.R0;
            uint Binary020d48c0 = 0x00000001u + 0u;
            ctx.N = (int)(Add020d48c0 + Binary020d48c0) < 0;
            ctx.Z = (Add020d48c0 + Binary020d48c0) == 0u;
            ctx.C = (Add020d48c0 + Binary020d48c0) < Add020d48c0;
            ctx.V = (int)((Add020d48c0 ^ (Add020d48c0 + Binary020d48c0)) & (Binary020d48c0 ^ (Add020d48c0 + Binary020d48c0))) < 0;
            ctx.R0 = Add020d48c0 + Binary020d48c0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02079790u, true);
            ctx.R14 = 0x020d488du;
            Recomp.PushActiveCall(0x020d488cu);
            Funcs.FUN_02079790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d488cu)) {
                return;
            }
        block_0x020d488c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4880u, 2, true);
            // Signed comparison of the second result with the first: N equal to V means R0 >= R7.
            // For R0 = 5 and R7 = 7 the difference is -2, N is set and V clear, so the fallback
            // loads the word at record offset 20 into both R0 and R7. Only N and V are updated.
            uint Cmp020d48d4 = ctx.R0;
            uint Binary020d48d4 = ctx.R7;
            uint Sub020d48d4 = Cmp020d48d4 - Binary020d48d4;
            ctx.N = (int)Sub020d48d4 < 0;
            ctx.V = (int)((Cmp020d48d4 ^ Binary020d48d4) & (Cmp020d48d4 ^ Sub020d48d4)) < 0;
            if (ctx.N == ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020d4894u, true);
                goto block_0x020d4894;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4880u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            ctx.R7 = ctx.R0;
        block_0x020d4894:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4880u, 6, true) + CPUTiming.FetchCycles(0x020d48a0u, 6, true);
            // R5+80 gets the record word at offset 20, R5+84 the second result minus that word,
            // and R5+88 the second result minus the first. With results 10 and 14 and a word of 3
            // that gives 3, 11 and 4; after the fallback both differences are 0.
            ctx.R1 = Loads.Word(ctx.R4 + 20);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 80, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R4 + 20);
            ctx.R1 = ctx.R0 - ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 84, ctx.R1);
            ctx.R0 = ctx.R0 - ctx.R7;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 88, ctx.R0);
            // FUN_0206A638 is called with (R5 + 0x60, 1), the same address that is then passed to
            // FUN_0206BF90.
            ctx.R0 = ctx.R5;
            uint Add020d48e4 = ctx.R0;
            uint Binary020d48e4 = 0x00000060u + 0u;
            ctx.C = (Add020d48e4 + Binary020d48e4) < Add020d48e4;
            ctx.V = (int)((Add020d48e4 ^ (Add020d48e4 + Binary020d48e4)) & (Binary020d48e4 ^ (Add020d48e4 + Binary020d48e4))) < 0;
            ctx.R0 = Add020d48e4 + Binary020d48e4;
            uint Binary020d48e4_1 = 0x00000001u + 0u;
            ctx.N = (int)Binary020d48e4_1 < 0;
            ctx.Z = Binary020d48e4_1 == 0u;
            ctx.R1 = Binary020d48e4_1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x020d48adu;
            Recomp.PushActiveCall(0x020d48acu);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d48acu)) {
                return;
            }
        block_0x020d48ac:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d48a0u, 4, true);
            // R5 is advanced by 0x60 and copied to R0 with flags computed from an add of zero.
            ctx.R5 = ctx.R5 + 0x00000060u;
            uint Add020d4900 = ctx.R5;
            uint Binary020d4900 = 0u + 0u;
            ctx.N = (int)(Add020d4900 + Binary020d4900) < 0;
            ctx.Z = (Add020d4900 + Binary020d4900) == 0u;
            ctx.C = (Add020d4900 + Binary020d4900) < Add020d4900;
            ctx.V = (int)((Add020d4900 ^ (Add020d4900 + Binary020d4900)) & (Binary020d4900 ^ (Add020d4900 + Binary020d4900))) < 0;
            ctx.R0 = Add020d4900 + Binary020d4900;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf90u, true);
            ctx.R14 = 0x020d48b5u;
            Recomp.PushActiveCall(0x020d48b4u);
            Funcs.FUN_0206BF90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d48b4u)) {
                return;
            }
        block_0x020d48b4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d48a0u, 6, true) + CPUTiming.FetchCycles(0x020d48c0u, 16, true) + CPUTiming.FetchCycles(0x020d48e0u, 16, true) + CPUTiming.FetchCycles(0x020d4900u, 12, true);
            // FUN_0206BF90's result in R0 is the base for seven pairs spaced 0x30 apart, at 0x20,
            // 0x50, 0x80, 0xb0, 0xe0, 0x110 and 0x140. The first word of each pair gets a record
            // halfword, and the word 8 bytes on gets R2, which is zero. The sources are record
            // offsets 34, 36, 0x5a, 30, 0x5e, 0x60 and 38, in that order.
            ctx.R1 = Loads.Halfword(ctx.R4 + 34);
            ctx.R2 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 40, ctx.R2);
            ctx.R1 = Loads.Halfword(ctx.R4 + 36);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 80, ctx.R1);
            ctx.R1 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 88, ctx.R2);
            ctx.R1 = ctx.R1 + 0x0000005au;
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x00000080u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x00000088u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R3 = Loads.Halfword(ctx.R4 + 30);
            // 0x53 + 0x5d = 0xb0, so this stores the halfword at record offset 30 at R0 + 0xb0.
            ctx.R1 = ctx.R1 + (0x00000053u + 0x0000005du);
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x000000b8u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0x0000005eu;
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x000000e0u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x000000e8u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
            // The record field at offset 0x60 is read with Loads.SignedHalfword, unlike the
            // others, which use Loads.Halfword.
            ctx.R1 = 0x00000060u;
            ctx.R5 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
            // R3 is rebuilt from 0x60 for each offset: 0x60 + 0xb0 = 0x110, 0x60 + 0xb8 = 0x118,
            // 0x60 + 0xe0 = 0x140. R1, still 0x60, plus 0xe8 gives 0x148.
            ctx.R3 = 0x00000060u;
            ctx.R3 = ctx.R3 + 0x000000b0u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R5);
            ctx.R3 = 0x00000060u;
            ctx.R3 = ctx.R3 + 0x000000b8u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R2);
            ctx.R3 = 0x00000060u;
            // R4 is overwritten with the halfword at record offset 38; the record pointer is not
            // read again after this.
            ctx.R4 = Loads.Halfword(ctx.R4 + 38);
            ctx.R3 = ctx.R3 + 0x000000e0u;
            ctx.R1 = ctx.R1 + 0x000000e8u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            // Closes with FUN_0206A638(R6, 1), pairing with the earlier call on R6 with 0.
            uint Add020d4924 = ctx.R6;
            uint Binary020d4924 = 0u + 0u;
            ctx.C = (Add020d4924 + Binary020d4924) < Add020d4924;
            ctx.V = (int)((Add020d4924 ^ (Add020d4924 + Binary020d4924)) & (Binary020d4924 ^ (Add020d4924 + Binary020d4924))) < 0;
            ctx.R0 = Add020d4924 + Binary020d4924;
            uint Binary020d4924_1 = 0x00000001u + 0u;
            ctx.N = (int)Binary020d4924_1 < 0;
            ctx.Z = Binary020d4924_1 == 0u;
            ctx.R1 = Binary020d4924_1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x020d4919u;
            Recomp.PushActiveCall(0x020d4918u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4918u)) {
                return;
            }
        // Pops r3-r7 and the return address, 24 bytes. R3 receives the local slot's value, not the
        // R3 saved on entry. After a normal return the CPSR T bit (bit 5) is set from bit 0 of
        // the popped value.
        block_0x020d4918:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d4900u, 1, true); // pop r3-r7,pc 0x020d4918
            { uint t = ctx.R13; ctx.R3 = NTRModern.ARM9.Memory.Read32(t); ctx.R4 = NTRModern.ARM9.Memory.Read32(t + 4); ctx.R5 = NTRModern.ARM9.Memory.Read32(t + 8); ctx.R6 = NTRModern.ARM9.Memory.Read32(t + 12); ctx.R7 = NTRModern.ARM9.Memory.Read32(t + 16); uint rto = NTRModern.ARM9.Memory.Read32(t + 20); NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 6, false); ctx.R13 = t + 24; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(rto, (rto & 1u) != 0u); if ((rto & ~1u) != lrInitial020d47ec) { switch (rto & ~1u) {
                // A popped address naming one of these labels continues inside this method. Any
                // other address from 0x020d47ee up to 0x020d492b throws JumpError; the unsigned
                // difference wraps to a large value for addresses below the start. For rto =
                // 0x020d4900 the difference is 0x112, under 0x13e, so it throws. Addresses outside
                // the range go through IndirectJump and then TailJump.
                case 0x020d4808: goto block_0x020d4808;
                case 0x020d4836: goto block_0x020d4836;
                case 0x020d4842: goto block_0x020d4842;
                case 0x020d484e: goto block_0x020d484e;
                case 0x020d4850: goto block_0x020d4850;
                case 0x020d4894: goto block_0x020d4894;
                case 0x020d491a: goto block_0x020d491a;
                } if ((rto & ~1u) - 0x020d47eeu < 0x13eu) { throw Recomp.JumpError(nameof(FUN_020D47EC), 0x020d4918u, rto); } uint lrAfter020d47ec = ctx.R14; Recomp.IndirectJump(ctx, rto); Recomp.TailJump(ctx, lrAfter020d47ec, lrInitial020d47ec); } ctx.WriteCPSR((ctx.CPSR & ~32u) | ((rto & 1u) << 5), 0xff); return; }
        // Reached only when R0 was zero on entry. The local slot at [sp] is never written on this
        // path, so the pop restores the caller's R3 from it.
        block_0x020d491a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020d4900u, 3, true) + CPUTiming.FetchCycles(0x020d4920u, 1, true);
            uint Add020d4964 = ctx.R6;
            uint Binary020d4964 = 0u + 0u;
            ctx.C = (Add020d4964 + Binary020d4964) < Add020d4964;
            ctx.V = (int)((Add020d4964 ^ (Add020d4964 + Binary020d4964)) & (Binary020d4964 ^ (Add020d4964 + Binary020d4964))) < 0;
            ctx.R0 = Add020d4964 + Binary020d4964;
            uint Binary020d4964_1 = 0x00000000u + 0u;
            ctx.N = (int)Binary020d4964_1 < 0;
            ctx.Z = Binary020d4964_1 == 0u;
            ctx.R1 = Binary020d4964_1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638u, true);
            ctx.R14 = 0x020d4923u;
            Recomp.PushActiveCall(0x020d4922u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d4922u)) {
                return;
            }
        // Same pop and return dispatch as block 0x020d4918, without the explicit return, since the
        // method ends right after it.
        block_0x020d4922:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d4920u, 1, true); // pop r3-r7,pc 0x020d4922
            { uint t = ctx.R13; ctx.R3 = NTRModern.ARM9.Memory.Read32(t); ctx.R4 = NTRModern.ARM9.Memory.Read32(t + 4); ctx.R5 = NTRModern.ARM9.Memory.Read32(t + 8); ctx.R6 = NTRModern.ARM9.Memory.Read32(t + 12); ctx.R7 = NTRModern.ARM9.Memory.Read32(t + 16); uint rto = NTRModern.ARM9.Memory.Read32(t + 20); NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(t, 6, false); ctx.R13 = t + 24; NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(rto, (rto & 1u) != 0u); if ((rto & ~1u) != lrInitial020d47ec) { switch (rto & ~1u) {
                // The CPSR update after this dispatch runs both for a matching return address and
                // after TailJump; only the goto cases and the throw skip it.
                case 0x020d4808: goto block_0x020d4808;
                case 0x020d4836: goto block_0x020d4836;
                case 0x020d4842: goto block_0x020d4842;
                case 0x020d484e: goto block_0x020d484e;
                case 0x020d4850: goto block_0x020d4850;
                case 0x020d4894: goto block_0x020d4894;
                case 0x020d491a: goto block_0x020d491a;
                } if ((rto & ~1u) - 0x020d47eeu < 0x13eu) { throw Recomp.JumpError(nameof(FUN_020D47EC), 0x020d4922u, rto); } uint lrAfter020d47ec = ctx.R14; Recomp.IndirectJump(ctx, rto); Recomp.TailJump(ctx, lrAfter020d47ec, lrInitial020d47ec); } ctx.WriteCPSR((ctx.CPSR & ~32u) | ((rto & 1u) << 5), 0xff); }
        }
    }
}
