/*
 * Recompiled ARM9 Thumb routine that takes an object pointer in R0, keeps it in R5, and sets it up
 * through three calls and several direct stores before returning the same pointer in R0. It saves
 * R3–R5 and LR on the emulated stack, calls FUN_0202B040, writes a fixed word at offset 0, then
 * calls FUN_01FF8764 on the +0x30 field and FUN_01FF865C on the +0x64 field. Between calls it
 * charges fetch and jump cycles to the shared Cycles counter. After each call, an unwinding
 * scheduler can abandon the routine or resume it at the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020CDC7C(RecompContext ctx) {
                Recomp.NoteEntry(0x020CDC7Cu);
                // Entry link register with the Thumb bit cleared; the popped return address is
                // compared against it on exit.
                uint FUN_020CDC7C_savedReturnAddress = ctx.R14 & 0xFFFFFFFEu;
                // When re-entered to resume, jumps straight past the call whose return address is
                // pending, skipping the prologue and earlier stores.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020CDC84u))
                    {
                        goto FUN_020CDC7C_return_stage_0;
                    }
                    if (Recomp.TakePendingResume(0x020CDC9Au))
                    {
                        goto FUN_020CDC7C_return_stage_4;
                    }
                    if (Recomp.TakePendingResume(0x020CDCA6u))
                    {
                        goto FUN_020CDC7C_return_stage_24;
                    }
                }

				// Cycle cost of fetching this block is added before pending events are serviced,
				// so events due by this point run first.
				Cycles += CPUTiming.FetchCycles(0x020CDC60u, 0x2, true);
                Cycles += CPUTiming.FetchCycles(0x020CDC80u, 0x2, true);
                Recomp.NoteBlock(ctx, 0x020CDC7Cu);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020CDC7Cu);
                }
                // Emulates push {r3, r4, r5, lr}: four words go 16 bytes below SP and SP is
                // lowered only after the writes.
                uint FUN_020CDC7C_sp = ctx.R13;
                uint FUN_020CDC7C_spa4 = FUN_020CDC7C_sp - 0x10u;
                Write32(FUN_020CDC7C_spa4, ctx.R3);
                Write32(FUN_020CDC7C_spa4 + 0x4u, ctx.R4);
                Write32(FUN_020CDC7C_spa4 + 0x8u, ctx.R5);
                Write32(FUN_020CDC7C_spa4 + 0xcu, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(FUN_020CDC7C_spa4, 0x4, true);
                ctx.R13 = FUN_020CDC7C_sp - 0x10u;
                // Emulates movs r5, r0: adding zero cannot carry or overflow, so C and V always
                // end false and only N and Z follow the pointer, e.g. 0x02200000 gives N=0, Z=0.
                uint FUN_020CDC7C_arg1 = ctx.R0;
                uint FUN_020CDC7C_0 = 0x0u;
                uint FUN_020CDC7C_zero = FUN_020CDC7C_arg1 + FUN_020CDC7C_0;
                ctx.N = ((int)(FUN_020CDC7C_zero) < 0);
                ctx.Z = (FUN_020CDC7C_zero == 0);
                ctx.C = (FUN_020CDC7C_zero < FUN_020CDC7C_arg1);
                ctx.V = (((int)((FUN_020CDC7C_arg1 ^ FUN_020CDC7C_zero) & (FUN_020CDC7C_0 ^ FUN_020CDC7C_zero))) < 0);
                ctx.R5 = FUN_020CDC7C_zero;
                Cycles += CPUTiming.JumpCycles(0x0202B040u, true);
                // Odd link value 0x020CDC85 marks a Thumb return to 0x020CDC84, the same address
                // used for the resume check below.
                ctx.R14 = 0x020CDC85u;
                Recomp.PushActiveCall(0x020CDC84u);
                Funcs.FUN_0202B040(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and does not stop at this call site, the routine
                // exits without running the rest.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CDC84u)) {
                    return;
                }
                FUN_020CDC7C_return_stage_0:; // FUN_020CDC7C_after_FUN_0202B040

				Cycles += CPUTiming.FetchCycles(0x020CDC80u, 0xb, true);
                Cycles += CPUTiming.ReadWordCycles(0x020CDCC0u);
                // This word at [R5] is stored after the first call returns, so it replaces
                // anything that call left there.
                ctx.R0 = 0x02112444u;
                ctx.R4 = 0x1u;
                ctx.R4 = ctx.R4 << 12 /* 0x1000 */;
                Write32(ctx.R5, ctx.R0 /* 0x2112444 */);
                ctx.R0 = ctx.R5;
                Cycles += CPUTiming.ReadWordCycles(0x020CDCC4u);
                // Arguments for the next call: R0 = object + 0x30, R1 = 0x1000 (1 << 12), R2 =
                // 0xFFFFF000, and R3 = 0x1000 copied from R4 by the flag-setting add below.
                ctx.R2 = 0xFFFFF000u;
                ctx.R0 = ctx.R0 + 0x30u /* 48 */;
                ctx.R1 = ctx.R4; // 0x1000
                uint FUN_020CDC7C_4 = ctx.R4;
                uint FUN_020CDC7C_0x0 = 0x0u;
                uint FUN_020CDC7C_add = FUN_020CDC7C_4 + FUN_020CDC7C_0x0;
                ctx.N = ((int)(FUN_020CDC7C_add) < 0);
                ctx.Z = (FUN_020CDC7C_add == 0);
                ctx.C = (FUN_020CDC7C_add < FUN_020CDC7C_4);
                ctx.V = (((int)((FUN_020CDC7C_4 ^ FUN_020CDC7C_add) & (FUN_020CDC7C_0x0 ^ FUN_020CDC7C_add))) < 0);
                ctx.R3 = FUN_020CDC7C_add;
                // Fixed two-cycle charge for the direct branch-with-link.
                Cycles += 0x2L;
                ctx.R14 = 0x020CDC9Bu;
                Recomp.PushActiveCall(0x020CDC9Au);
                Funcs.FUN_01FF8764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CDC9Au)) {
                    return;
                }
                FUN_020CDC7C_return_stage_4:; // FUN_020CDC7C_after_FUN_01FF8764

				Cycles += CPUTiming.FetchCycles(0x020CDC80u, 0x3, true);
                Cycles += CPUTiming.FetchCycles(0x020CDCA0u, 0x3, true);
                // Zeroes the word at object + 0x60, then passes object + 0x64 to the third call;
                // e.g. an object at 0x02200000 gives R0 = 0x02200064.
                ctx.R0 = 0x0u;
                Write32(ctx.R5 + 0x60 /* 96 */, ctx.R0);
                ctx.R0 = ctx.R5;
                uint FUN_020CDC7C_0x60 = ctx.R0;
                uint FUN_020CDC7C_96 = 0x64u;
                uint FUN_020CDC7C_96x = FUN_020CDC7C_0x60 + FUN_020CDC7C_96;
                ctx.N = ((int)(FUN_020CDC7C_96x) < 0);
                ctx.Z = (FUN_020CDC7C_96x == 0);
                ctx.C = (FUN_020CDC7C_96x < FUN_020CDC7C_0x60);
                ctx.V = (((int)((FUN_020CDC7C_0x60 ^ FUN_020CDC7C_96x) & (FUN_020CDC7C_96 ^ FUN_020CDC7C_96x))) < 0);
                ctx.R0 = FUN_020CDC7C_96x;
                Cycles += 0x2L;
                ctx.R14 = 0x020CDCA7u;
                Recomp.PushActiveCall(0x020CDCA6u);
                Funcs.FUN_01FF865C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CDCA6u)) {
                    return;
                }
                FUN_020CDC7C_return_stage_24:; // FUN_020CDC7C_after_FUN_01FF865C

				Cycles += 0x1L + CPUTiming.FetchCycles(0x020CDCA0u, 0xd, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xa0 /* 160 */;
                // Read-modify-write of the halfword at object + 0xA0 clearing only bit 0, e.g.
                // 0x0013 becomes 0x0012.
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = 0x1u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xa0 /* 160 */;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xa4 /* 164 */;
                // Stores the 0x1000 placed in R4 before the calls.
                Write32(ctx.R0, ctx.R4 /* 0x1000 */);
                uint FUN_020CDC7C_n = ctx.R5;
                uint FUN_020CDC7C_0n = 0x0u;
                uint FUN_020CDC7C_nok = FUN_020CDC7C_n + FUN_020CDC7C_0n;
                ctx.N = ((int)(FUN_020CDC7C_nok) < 0);
                ctx.Z = (FUN_020CDC7C_nok == 0);
                ctx.C = (FUN_020CDC7C_nok < FUN_020CDC7C_n);
                ctx.V = (((int)((FUN_020CDC7C_n ^ FUN_020CDC7C_nok) & (FUN_020CDC7C_0n ^ FUN_020CDC7C_nok))) < 0);
                // The object pointer is returned in R0, with flags from the movs as in the
                // prologue.
                ctx.R0 = FUN_020CDC7C_nok;
                uint FUN_020CDC7C_s = ctx.R13;
                uint FUN_020CDC7C_sp2 = FUN_020CDC7C_s;
                // Emulates pop {r3, r4, r5, pc}, restoring the caller's registers and loading the
                // return address before SP is raised by 16.
                ctx.R3 = Read32(FUN_020CDC7C_sp2);
                ctx.R4 = Read32(FUN_020CDC7C_sp2 + 0x4u);
                ctx.R5 = Read32(FUN_020CDC7C_sp2 + 0x8u);
                uint FUN_020CDC7C_spf4 = Read32(FUN_020CDC7C_sp2 + 0xcu);
                Cycles -= CPUTiming.SequentialSaving(FUN_020CDC7C_sp2, 0x4, false);
                ctx.R13 = FUN_020CDC7C_s + 0x10u;
                Cycles += CPUTiming.JumpCycles(FUN_020CDC7C_spf4, (FUN_020CDC7C_spf4 & 1) != 0);
                /* pop { r3, r4, r5, pc } */
                if ((FUN_020CDC7C_spf4 & 0xFFFFFFFEu) != FUN_020CDC7C_savedReturnAddress)
                {
                    // Unsigned subtraction makes addresses below 0x020CDC7E wrap to large values,
                    // so this single compare tests 0x020CDC7E <= target < 0x020CDCC8, a jump back
                    // inside this routine, which is reported as an error.
                    if (((FUN_020CDC7C_spf4 & 0xFFFFFFFEu) - 0x020CDC7Eu) < (0x020CDCC8u - 0x020CDC7Eu))
                    {
                        throw Recomp.JumpError(nameof(FUN_020CDC7C), 0x020CDCBEu, FUN_020CDC7C_spf4);
                    }
                    else
                    {
                        // Any other unexpected target is run as an indirect jump, then control is
                        // routed toward the original caller's return address.
                        uint _retDest = ctx.R14;
                        Recomp.IndirectJump(ctx, FUN_020CDC7C_spf4);
                        Recomp.TailJump(ctx, _retDest, FUN_020CDC7C_savedReturnAddress);
                    }
                }
                // Sets CPSR bit 5, the Thumb flag, from bit 0 of the return address, so the state
                // matches the return target.
                ctx.WriteCPSR((ctx.CPSR & ~0b100000u) | ((FUN_020CDC7C_spf4 & 0b1u) << 5), 0xFF);
            }
        }
    }
}
