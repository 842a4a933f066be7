/*
 * Eight guest routines run against a RecompContext register set and emulated memory. Three of them
 * change the word at 0x04000210: one swaps it, one ORs bits in and one clears bits. A fourth swaps
 * the word at 0x04000214. During each of these four updates the halfword at 0x04000208 is held at
 * zero and restored afterwards, and each returns the word's previous value in R0. The others store
 * two constants into fixed RAM words, read or set the halfword at 0x02113A7C, and loop on a callee
 * until it returns zero. Every routine charges cycles to the ARM9 scheduler, services due events
 * and returns through R14 or a popped address, and FUN_02002CC0 and FUN_02002CE4 can be re-entered
 * at their call sites through pending resumes.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x02002C00 | size: 0x24
            public static void FUN_02002C00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002C00u);
                // __intra keeps the entry return address with the Thumb bit cleared; a final
                // target equal to it is a plain return, and anything else goes through the
                // indirect-jump path below.
                uint __intra = ctx.R14 & ~1u;
                // Fetch cost for the routine is charged up front so the event check just after it
                // already sees that cost.
                NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02002C00u, (byte)14, thumb: true));
                Recomp.NoteBlock(ctx, 0x02002C00u);
                // Pending scheduler events run here, before any register or memory change, once
                // the cycle count reaches NextEvent.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002C00u);
                var old_sp = ctx.R13;
                var addr_1 = old_sp - 8u;
                // Pushes R3 and R4 as a two-word frame below SP; R3 sits at the lower address,
                // matching the order of the pop at the end.
                Write32(addr_1, ctx.R3);
                Write32(addr_1 + 4u, ctx.R4);
                // Two consecutive stores cost less than two separate ones, so the sequential
                // saving is taken back off the cycle count.
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr_1, (byte)2, true));
                ctx.R13 = old_sp - 8u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002c1cu);
                ctx.R4 = 0x04000208;
                ctx.R1 = 0u;
                // The current halfword at 0x04000208 is saved in R3 so it can be put back after
                // the update.
                ctx.R3 = Loads.Halfword(ctx.R4);
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + 0x8u;
                // Zeroing the halfword at 0x04000208 before touching the word at 0x04000210 (R4 +
                // 8) keeps it at zero for the whole read-and-replace of that word.
                Write16(ctx.R4, (ushort)(ctx.R1));
                ctx.R1 = Loads.Word(ctx.R2);
                // Stores the caller's R0 as the new word, while R1 keeps the old one.
                Write32(ctx.R2, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4);
                // Restores the saved halfword, so 0x04000208 ends with the value it had on entry.
                Write16(ctx.R4, (ushort)(ctx.R3));
                // Adding zero copies the old word into R0 as the return value; C and V always come
                // out false, while N and Z describe the old word, e.g. 0x80000000 gives N set and
                // Z clear.
                uint __a = ctx.R1;
                uint __b = 0x00000000u;
                uint __adds_result = __a + __b;
                ctx.N = (int)__adds_result < 0;
                ctx.Z = __adds_result == 0;
                ctx.C = __adds_result < __a;
                ctx.V = (((__a ^ __adds_result) & (__b ^ __adds_result)) >> 31) != 0;
                ctx.R0 = __adds_result;
                var addr_2 = ctx.R13;
                var sp_16_4 = addr_2;
                // Pops R3 and R4 from the frame pushed at entry, restoring the caller's values.
                ctx.R3 = Read32(sp_16_4);
                ctx.R4 = Read32(sp_16_4 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(sp_16_4, (byte)2, false));
                ctx.R13 = addr_2 + 0x8u;
                var __jump = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                // Nothing in this routine writes R14, so the target normally equals __intra and
                // this branch is skipped.
                if ((__jump & ~1u) != __intra)
                {
                    // Unsigned subtraction makes this a window test: targets from 0x02002C02 to
                    // 0x02002C1F, inside this routine past its entry, are errors, while lower
                    // addresses wrap to huge values and pass, e.g. 0x02002C00 - 0x02002C02 =
                    // 0xFFFFFFFE.
                    if ((__jump & ~1u) - 0x02002c02u < 0x1Eu)
                        throw Recomp.JumpError("FUN_02002C00", 0x02002c1au, __jump);
                    var __link = ctx.R14;
                    // Other targets are dispatched through IndirectJump, and TailJump is then
                    // handed the saved link and __intra.
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and
                // clears it otherwise, so an even target resumes in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }

            // 0x02002C20 | size: 0x24
            public static void FUN_02002C20(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002C20u);
                uint __intra = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02002c20u, (byte)15, thumb: true));
                Recomp.NoteBlock(ctx, 0x02002C20u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002C20u);
                var old_sp = ctx.R13;
                var addr_3 = old_sp - 8u;
                Write32(addr_3, ctx.R3);
                Write32(addr_3 + 4u, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr_3, (byte)2, true));
                ctx.R13 = old_sp - 8u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002c40u);
                ctx.R4 = 0x04000208;
                ctx.R1 = 0u;
                ctx.R3 = Loads.Halfword(ctx.R4);
                ctx.R2 = ctx.R4;
                ctx.R2 = ctx.R2 + 0x8u;
                Write16(ctx.R4, (ushort)(ctx.R1));
                ctx.R1 = Loads.Word(ctx.R2);
                // ORs the caller's bits into the old word: old 0x0000000F with R0 0x00000030
                // stores 0x0000003F, while R1 still holds 0x0000000F for the return.
                ctx.R0 = ctx.R0 | ctx.R1;
                Write32(ctx.R2, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4);
                Write16(ctx.R4, (ushort)(ctx.R3));
                // Returns the word as it was before the OR, so the caller can tell which bits were
                // already set.
                uint __a = ctx.R1;
                uint __b = 0x00000000u;
                uint __adds_result = __a + __b;
                ctx.N = (int)__adds_result < 0;
                ctx.Z = __adds_result == 0;
                ctx.C = __adds_result < __a;
                ctx.V = (((__a ^ __adds_result) & (__b ^ __adds_result)) >> 31) != 0;
                ctx.R0 = __adds_result;
                var addr_4 = ctx.R13;
                var sp_0_4 = addr_4;
                ctx.R3 = Read32(sp_0_4);
                ctx.R4 = Read32(sp_0_4 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(sp_0_4, (byte)2, false));
                ctx.R13 = addr_4 + 0x8u;
                var __jump = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                if ((__jump & ~1u) != __intra)
                {
                    // The error window here is 0x02002C22 to 0x02002C43, the body after the entry
                    // halfword.
                    if ((__jump & ~1u) - 0x02002c22u < 0x22u)
                        throw Recomp.JumpError("FUN_02002C20", 0x02002c3cu, __jump);
                    var __link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }

            // 0x02002C44 | size: 0x24
            public static void FUN_02002C44(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002C44u);
                uint __intra = ctx.R14 & ~1u;
                // Fetch cost is charged in two pieces, counted from 0x02002C40 and 0x02002C60, as
                // the body runs from 0x02002C44 across 0x02002C60.
                NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02002c40u, (byte)14, thumb: true) + CPUTiming.FetchCycles(0x02002c60u, (byte)2, thumb: true));
                Recomp.NoteBlock(ctx, 0x02002C44u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002C44u);
                var old_sp = ctx.R13;
                var addr_5 = old_sp - 8u;
                Write32(addr_5, ctx.R3);
                Write32(addr_5 + 4u, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr_5, (byte)2, true));
                ctx.R13 = old_sp - 8u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002c64u);
                // Here the halfword address lives in R2 and the word address (0x04000210) in R4,
                // the reverse of the two routines above, so R3 receives the old word.
                ctx.R2 = 0x04000208;
                ctx.R3 = 0u;
                ctx.R1 = Loads.Halfword(ctx.R2);
                ctx.R4 = ctx.R2;
                ctx.R4 = ctx.R4 + 0x8u;
                Write16(ctx.R2, (ushort)(ctx.R3));
                ctx.R3 = Loads.Word(ctx.R4);
                // Clears in the word every bit set in R0: old 0x000000FF with R0 0x0000000F stores
                // 0x000000F0.
                ctx.R0 = ~ctx.R0;
                ctx.R0 = ctx.R0 & ctx.R3;
                Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R2);
                Write16(ctx.R2, (ushort)(ctx.R1));
                // R3 still holds the word as it was before clearing, and that is what R0 returns.
                uint __a = ctx.R3;
                uint __b = 0x00000000u;
                uint __adds_result = __a + __b;
                ctx.N = (int)__adds_result < 0;
                ctx.Z = __adds_result == 0;
                ctx.C = __adds_result < __a;
                ctx.V = (((__a ^ __adds_result) & (__b ^ __adds_result)) >> 31) != 0;
                ctx.R0 = __adds_result;
                var addr_6 = ctx.R13;
                var sp_16_4 = addr_6;
                ctx.R3 = Read32(sp_16_4);
                ctx.R4 = Read32(sp_16_4 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(sp_16_4, (byte)2, false));
                ctx.R13 = addr_6 + 0x8u;
                var __jump = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                if ((__jump & ~1u) != __intra)
                {
                    // The error window is 0x02002C46 to 0x02002C67.
                    if ((__jump & ~1u) - 0x02002c46u < 0x22u)
                        throw Recomp.JumpError("FUN_02002C44", 0x02002c62u, __jump);
                    var __link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }

            // 0x02002C68 | size: 0x20
            public static void FUN_02002C68(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002C68u);
                uint __intra = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02002c60u, (byte)12, thumb: true) + CPUTiming.FetchCycles(0x02002c80u, (byte)2, thumb: true));
                Recomp.NoteBlock(ctx, 0x02002C68u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002C68u);
                var old_sp = ctx.R13;
                var addr_7 = old_sp - 8u;
                Write32(addr_7, ctx.R3);
                Write32(addr_7 + 4u, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr_7, (byte)2, true));
                ctx.R13 = old_sp - 8u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002c84u);
                ctx.R4 = 0x04000208;
                ctx.R1 = 0u;
                ctx.R3 = Loads.Halfword(ctx.R4);
                ctx.R2 = ctx.R4;
                // Offset 0xC instead of 0x8 makes this the swap for the word at 0x04000214;
                // otherwise it follows FUN_02002C00 step for step.
                ctx.R2 = ctx.R2 + 0xCu;
                Write16(ctx.R4, (ushort)(ctx.R1));
                ctx.R1 = Loads.Word(ctx.R2);
                Write32(ctx.R2, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4);
                Write16(ctx.R4, (ushort)(ctx.R3));
                // Returns the word that was at 0x04000214 before the caller's R0 replaced it.
                uint __a = ctx.R1;
                uint __b = 0x00000000u;
                uint __adds_result = __a + __b;
                ctx.N = (int)__adds_result < 0;
                ctx.Z = __adds_result == 0;
                ctx.C = __adds_result < __a;
                ctx.V = (((__a ^ __adds_result) & (__b ^ __adds_result)) >> 31) != 0;
                ctx.R0 = __adds_result;
                var addr_8 = ctx.R13;
                var sp_16_4 = addr_8;
                ctx.R3 = Read32(sp_16_4);
                ctx.R4 = Read32(sp_16_4 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(sp_16_4, (byte)2, false));
                ctx.R13 = addr_8 + 0x8u;
                var __jump = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                if ((__jump & ~1u) != __intra)
                {
                    // The error window is 0x02002C6A to 0x02002C87.
                    if ((__jump & ~1u) - 0x02002c6au < 0x1Eu)
                        throw Recomp.JumpError("FUN_02002C68", 0x02002c82u, __jump);
                    var __link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }

            // 0x02002C88 | size: 0x24
            public static void FUN_02002C88(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002C88u);
                uint __intra = ctx.R14 & ~1u;
                // No registers are saved, since the routine uses only R0 to R3 and never changes
                // SP.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02002c80u, (byte)11, thumb: true);
                Recomp.NoteBlock(ctx, 0x02002C88u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002C88u);
                // Each constant load charges a word read at its own address, 0x02002CA0 through
                // 0x02002CB0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002ca0u);
                ctx.R3 = 0x27E0000u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002ca4u);
                ctx.R1 = 0xfddb597du;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002ca8u);
                ctx.R0 = 0x00003f7cu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002cacu);
                ctx.R2 = 0x7bf9dd5bu;
                // Stores R1 at 0x027E0000 + 0x3F7C = 0x027E3F7C.
                Write32(ctx.R3 + ctx.R0, ctx.R1);
                ctx.R0 = ctx.R0 + 0x4u;
                // R1 becomes 0x027E3F80, the word just after the one stored above.
                ctx.R1 = ctx.R3 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002cb0u);
                ctx.R0 = 0x00000400u;
                // Subtracting 0x400 gives 0x027E3B80, the second store address; for these fixed
                // operands the flags always end with N and Z clear, C set and V clear.
                uint __a = ctx.R1;
                uint __b = ctx.R0;
                uint __sub_result = __a - __b;
                ctx.N = (int)__sub_result < 0;
                ctx.Z = __sub_result == 0;
                ctx.C = __a >= __b;
                ctx.V = (((__a ^ __b) & (__a ^ __sub_result)) >> 31) != 0;
                ctx.R0 = __sub_result;
                // Stores the second constant at 0x027E3B80; R0 and R1 are left holding 0x027E3B80
                // and 0x027E3F80 on return.
                Write32(ctx.R0, ctx.R2);
                var __jump = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                if ((__jump & ~1u) != __intra)
                {
                    // The error window is 0x02002C8A to 0x02002CB3.
                    if ((__jump & ~1u) - 0x02002c8au < 0x2Au)
                        throw Recomp.JumpError("FUN_02002C88", 0x02002c9cu, __jump);
                    var __link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }

            // 0x02002CB4 | size: 0xc
            public static void FUN_02002CB4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002CB4u);
                uint __intra = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02002ca0u, (byte)3, thumb: true);
                Recomp.NoteBlock(ctx, 0x02002CB4u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002CB4u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002cbcu);
                ctx.R0 = 0x02113a7cu;
                // Returns in R0 the halfword at 0x02113A7C, which FUN_02002CC0 sets to 1 on one of
                // its paths.
                ctx.R0 = Loads.Halfword(ctx.R0);
                var __jump = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                if ((__jump & ~1u) != __intra)
                {
                    // The error window is 0x02002CB6 to 0x02002CBF, the rest of this short body.
                    if ((__jump & ~1u) - 0x02002cb6u < 0xAu)
                        throw Recomp.JumpError("FUN_02002CB4", 0x02002cb8u, __jump);
                    var __link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            }

            // 0x02002CC0 | size: 0x24
            public static void FUN_02002CC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002CC0u);
                uint __intra = ctx.R14 & ~1u;
                // A pending resume at 0x02002CD8 re-enters at the call to FUN_02004C7C and one at
                // 0x02002CDC just after it, skipping the prologue, so R13 must already point at
                // this routine's two-word frame.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02002cd8u)) goto L0;
                    if (Recomp.TakePendingResume(0x02002cdcu)) goto L1;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02002cc0u, (byte)8, thumb: true);
                Recomp.NoteBlock(ctx, 0x02002CC0u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002CC0u);
                var old_sp = ctx.R13;
                var addr_16 = old_sp - 8u;
                // Saves R3 and the caller's R14; the return address is later popped from this
                // frame rather than taken from R14, because the call below overwrites R14.
                Write32(addr_16, ctx.R3);
                Write32(addr_16 + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr_16, (byte)2, true));
                ctx.R13 = old_sp - 8u;
                // Extracts bits 8 to 14 of R1 into R0: (R1 & 0x7F00) << 8 >> 16 equals (R1 >> 8) &
                // 0x7F, e.g. R1 = 0x9034 gives 0x10 because bit 15 is dropped.
                ctx.R0 = 0x0000007fu;
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 8;
                ctx.R0 = ctx.R0 >> 16;
                uint __a = ctx.R0;
                uint __b = 0x00000010u;
                uint __cmp_result = __a - __b;
                ctx.N = (int)__cmp_result < 0;
                ctx.Z = __cmp_result == 0;
                ctx.C = __a >= __b;
                ctx.V = (((__a ^ __b) & (__a ^ __cmp_result)) >> 31) != 0;
                // Any field other than 0x10 branches to the call of FUN_02004C7C with the field in
                // R0 and R1 unchanged; 0x10 takes the else path instead.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02002cd8u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02002cc0u, (byte)4, thumb: true));
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002ce0u);
                    // Field 0x10 stores 1 into the halfword at 0x02113A7C, which FUN_02002CB4
                    // reads, and returns without calling FUN_02004C7C.
                    ctx.R0 = 0x02113a7cu;
                    var __a0 = 1u; // mov/imm const 1u
                    // Only N and Z are updated by this move; C stays set and V clear from the
                    // equal comparison with 0x10.
                    ctx.N = (int)__a0 < 0;
                    ctx.Z = __a0 == 0;
                    ctx.R1 = __a0;
                    Write16(ctx.R0, (ushort)(ctx.R1));
                    var addr_17 = ctx.R13;
                    var sp_ret = addr_17;
                    ctx.R3 = Read32(sp_ret);
                    // The return target comes from the stacked R14, not from ctx.R14.
                    var __ret_jump = Read32(sp_ret + 4);
                    NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(sp_ret, (byte)2, false));
                    ctx.R13 = addr_17 + 0x8u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__ret_jump, ((__ret_jump & 1u) != 0));
                    if ((__ret_jump & ~1u) != __intra)
                    {
                        // A popped target equal to the call site 0x02002CD8 continues at L0
                        // locally instead of being treated as an error.
                        if ((__ret_jump & ~1u) == 0x02002cd8u) goto L0;
                        if ((__ret_jump & ~1u) - 0x02002cc2u < 0x22u)
                            throw Recomp.JumpError("FUN_02002CC0", 0x02002cd6u, __ret_jump);
                        var __ret_link = ctx.R14;
                        Recomp.IndirectJump(ctx, __ret_jump);
                        Recomp.TailJump(ctx, __ret_link, __intra);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__ret_jump & 1u) << 5), 255);
                    // Returning here keeps the else path from falling into L0.
                    return;
                }
                L0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02002cc0u, (byte)2, thumb: true);
                {
                    // BL FUN_02004C7C
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004c7cu, true);
                    // R14 gets 0x02002CDD, the after-call address with bit 0 set so the callee
                    // returns in Thumb state.
                    ctx.R14 = (0x02002cdcu | 1u);
                    // PushActiveCall records 0x02002CDC as this call's return site, and the
                    // matching PopActiveCall runs right after the callee returns.
                    Recomp.PushActiveCall(0x02002cdcu);
                    Funcs.FUN_02004C7C(ctx);
                    Recomp.PopActiveCall();
                    // If the callee left an unwind in progress and TryResumeAt cannot resume at
                    // 0x02002CDC, the routine returns at once instead of continuing at L1.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002cdcu)) return;
                }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02002cc0u, (byte)1, thumb: true));
                var addr_18 = ctx.R13;
                var sp_0_8 = addr_18;
                // Pops R3 and the return address pushed in the prologue; R0 is left as
                // FUN_02004C7C returned it.
                ctx.R3 = Read32(sp_0_8);
                var __jump = Read32(sp_0_8 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(sp_0_8, (byte)2, false));
                ctx.R13 = addr_18 + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                if ((__jump & ~1u) != __intra)
                {
                    if ((__jump & ~1u) == 0x02002cd8u) goto L0;
                    // The error window is 0x02002CC2 to 0x02002CE3, after the call-site target has
                    // been let through on the line above.
                    if ((__jump & ~1u) - 0x02002cc2u < 0x22u)
                        throw Recomp.JumpError("FUN_02002CC0", 0x02002cdc, __jump);
                    var __link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__jump & 1u) << 5), 255);
            }

            // 0x02002CE4 | size: 0x28
            public static void FUN_02002CE4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02002CE4u);
                uint __intra = ctx.R14 & ~1u;
                // Pending resumes re-enter at the loop head 0x02002CEC or right after the call at
                // 0x02002CF6; both rely on R4 to R6 and the four-word frame already being set up.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02002cecu)) goto L0;
                    if (Recomp.TakePendingResume(0x02002cf6u)) goto L1;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02002ce0u, (byte)4, thumb: true);
                Recomp.NoteBlock(ctx, 0x02002CE4u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002CE4u);
                var old_sp = ctx.R13;
                var addr_19 = old_sp - 16u;
                // Saves R4, R5, R6 and R14 in a four-word frame, lowest address first, since R4 to
                // R6 carry the loop's arguments across calls.
                Write32(addr_19, ctx.R4);
                Write32(addr_19 + 4u, ctx.R5);
                Write32(addr_19 + 8u, ctx.R6);
                Write32(addr_19 + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(addr_19, (byte)4, true));
                ctx.R13 = old_sp - 16u;
                // R5 holds the caller's R0 shifted left by 8, e.g. 0x12 becomes 0x1200; bits 24 to
                // 31 of R0 are lost.
                ctx.R5 = ctx.R0 << 8;
                // R4 = 0xC and R6 = 0 are the fixed first and third arguments for every call.
                ctx.R4 = 0xcu;
                ctx.R6 = 0u;
                L0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02002ce0u, (byte)5, thumb: true);
                // Each pass is noted as its own block at 0x02002CEC and checks NextEvent, so due
                // events are handled between repeated calls.
                Recomp.NoteBlock(ctx, 0x02002CECu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002CECu);
                // Arguments are reloaded from R4 to R6 every pass because R0 comes back holding
                // the callee's result.
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                // Adding zero moves R6 into R2 and sets flags from it; on the normal path R6 is 0,
                // giving Z set and N, C and V clear.
                uint __a_1 = ctx.R6;
                uint __b_1 = 0x00000000u;
                uint __adds_result_1 = __a_1 + __b_1;
                ctx.N = (int)__adds_result_1 < 0;
                ctx.Z = __adds_result_1 == 0;
                ctx.C = __adds_result_1 < __a_1;
                ctx.V = (((__a_1 ^ __adds_result_1) & (__b_1 ^ __adds_result_1)) >> 31) != 0;
                ctx.R2 = __adds_result_1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050u, true);
                // 0x02002CF7 already has bit 0 set, so R14 is the Thumb return address for
                // 0x02002CF6.
                ctx.R14 = 0x02002cf7u | 1u;
                Recomp.PushActiveCall(0x02002cf6u);
                Funcs.FUN_02006050(ctx);
                Recomp.PopActiveCall();
                // Same unwind rule as the call in FUN_02002CC0, here for the return site
                // 0x02002CF6.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002cf6u)) return;
                L1:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02002ce0u, (byte)2, thumb: true);
                var __a = ctx.R0;
                var __b = 0x00000000u;
                uint __sub_result = __a - __b;
                ctx.N = (int)__sub_result < 0;
                ctx.Z = __sub_result == 0;
                ctx.C = __a >= __b;
                ctx.V = (((__a ^ __b) & (__a ^ __sub_result)) >> 31) != 0;
                // A nonzero result from FUN_02006050 repeats the call with the same arguments;
                // there is no pass limit, so the loop ends only when the callee returns 0.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02002cecu, true);
                    goto L0;
                }
                // R0 is 0 on this path, so the routine always returns 0.
                NTRModern.ARM9.Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x02002ce0u, (byte)1, thumb: true));
                var addr_20 = ctx.R13;
                var sp_0_16 = addr_20;
                ctx.R4 = Read32(sp_0_16);
                ctx.R5 = Read32(sp_0_16 + 4);
                ctx.R6 = Read32(sp_0_16 + 8);
                // The caller's R14 is read back from the fourth slot as the return target.
                var __jump = Read32(sp_0_16 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= (CPUTiming.SequentialSaving(sp_0_16, (byte)4, false));
                ctx.R13 = addr_20 + 0x10u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__jump, ((__jump & 1u) != 0));
                if ((__jump & ~1u) != __intra)
                {
                    // A target of 0x02002CEC, the loop head, re-enters the loop locally.
                    if ((__jump & ~1u) == 0x02002cecu) goto L0;
                    // The error window is 0x02002CE6 to 0x02002CFB.
                    if ((__jump & ~1u) - 0x02002ce6u < 0x16u)
                        throw Recomp.JumpError("FUN_02002CE4", 0x02002cfau, __jump);
                    var __link = ctx.R14;
                    Recomp.IndirectJump(ctx, __jump);
                    Recomp.TailJump(ctx, __link, __intra);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__jump & 1u) << 5), 255);
            }
        }
    }
}
