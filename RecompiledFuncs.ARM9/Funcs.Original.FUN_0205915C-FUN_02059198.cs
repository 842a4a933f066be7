/*
 * Runs two guest routines against the register file in a RecompContext and emulated memory. Each
 * routine adds its cost to the shared Cycles counter and services scheduler events once Cycles
 * reaches NextEvent. The first stores R1 into the object at R0, then passes fixed offsets of that
 * object and its own arguments to three callees; it makes the third call only when a stack-passed
 * fifth argument is nonzero. The second sizes a request as count times 0x20 or 0x40, calls
 * FUN_0202A770, and packs derived fields into the record that call returns. Each call sits between
 * PushActiveCall and PopActiveCall and has a resume label, so an unwound call can re-enter the
 * routine just after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
            public static partial class Original
        {
            /// <summary>
            /// Takes an object pointer in R0, a value to store at that object's first word in R1,
            /// two pass-through arguments in R2 and R3, and a fifth argument on the stack at entry
            /// SP.
            /// </summary>
            public static void FUN_0205915C(RecompContext ctx)
            {
                // lr keeps the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address against it to decide whether to return
                // normally.
                NoteEntry(0x205915C); uint lr = ctx.R14 & ~1u;
            // When a resume is pending at one of this routine's call-return addresses, control
            // skips straight past that call. It relies on the stack frame and callee-saved
            // registers already being set up.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2059174))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x2059182))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x2059194))
                {
                    goto L2;
                }
            }
            Cycles += FetchCycles(0x2059140, 2, true) + FetchCycles(0x2059160, 10, true);
            NoteBlock(ctx, 0x205915C);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x205915C);
            }
            // Pushes R4–R6 and LR as a 16-byte frame. R13 is lowered only after the stores, and
            // the epilogue pops the same four words in the same order.
            uint __sp = ctx.R13;
            uint __new_sp = __sp - 16u;
            Write32(__new_sp, ctx.R4);
            Write32(__new_sp + 4, ctx.R5);
            Write32(__new_sp + 8, ctx.R6);
            Write32(__new_sp + 12, ctx.R14);
            Cycles -= SequentialSaving(__new_sp, 4, true);
            ctx.R13 = __sp - 16u;
            // R5 holds the object pointer for the rest of the routine because each call clobbers
            // R0. R4 and R6 keep R2 and R3 for the second call.
            ctx.R5 = ctx.R0;
            Write32(ctx.R5, ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R4 = ctx.R2;
            ctx.R6 = ctx.R3;
            // First call: R0 = obj+0x24, R1 = obj+0x38, R2 = 8, R3 = 0x18.
            ctx.R0 = ctx.R0 + 0x24u;
            {
                var __s = ctx.R1;
                var __x2 = 0x38u;
                var __r = __s + __x2;
                ctx.C = __r < __s;
                ctx.V = ((__s ^ __r) & (__x2 ^ __r)) >> 31 != 0;
                ctx.R1 = __r;
            }
            ctx.R2 = 0x8u;
            {
                var __r = 0x18u;
                ctx.N = __r >> 31 != 0;
                ctx.Z = __r == 0u;
                ctx.R3 = __r;
            }
            Cycles += JumpCycles(0x2022768, true);
            // Bit 0 set in the return address marks a Thumb return. The active-call marker uses
            // the even address, which matches the resume check and L0.
            ctx.R14 = 0x2059175;
            Recomp.PushActiveCall(0x2059174);
            ARM9.Funcs.FUN_02022768(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and this return point does not accept the resume, the
            // routine returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2059174))
            {
                return;
            }
            L0:
            Cycles += FetchCycles(0x2059160, 6, true) + FetchCycles(0x2059180, 1, true);
            // Second call: R0 = obj+4, R1 = obj+0x24, with the saved R2 and R3 as the third and
            // fourth arguments.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R5 + 4u;
            ctx.R1 = ctx.R1 + 0x24u;
            ctx.R2 = ctx.R4;
            {
                var __r = ctx.R6;
                ctx.N = __r >> 31 != 0;
                ctx.Z = __r == 0u;
                ctx.C = false;
                ctx.V = false;
                ctx.R3 = __r;
            }
            Cycles += JumpCycles(0x2029FB0, true);
            ctx.R14 = 0x2059183;
            Recomp.PushActiveCall(0x2059182);
            ARM9.Funcs.FUN_02029FB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2059182))
            {
                return;
            }
            L1:
            Cycles += FetchCycles(0x2059180, 3, true);
            // Reads the fifth argument from just above the 16-byte frame, at entry SP. When it is
            // zero the third call is skipped; otherwise it becomes R2 for FUN_0202A770, with R0 =
            // obj+4, R1 = obj+0x24 and R3 = 0.
            ctx.R2 = Word(ctx.R13 + 16);
            {
                var __x = ctx.R2;
                var __y = 0x0u;
                var __r = __x - __y;
                ctx.N = __r >> 31 != 0;
                ctx.Z = __r == 0u;
                ctx.C = __x >= __y;
                ctx.V = ((__x ^ __y) & (__x ^ __r)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x2059194, true);
            }
            else
            {
                Cycles += FetchCycles(0x2059180, 6, true);
                ctx.R0 = ctx.R5 + 4u;
                ctx.R5 = ctx.R5 + 0x24u;
                {
                    var __x = ctx.R5;
                    var __y = 0x0u;
                    var __r = __x + __y;
                    ctx.C = __r < __x;
                    ctx.V = ((__x ^ __r) & (__y ^ __r)) >> 31 != 0;
                    ctx.R1 = __r;
                }
                {
                    var __r = 0x0u;
                    ctx.N = __r >> 31 != 0;
                    ctx.Z = __r == 0u;
                    ctx.R3 = __r;
                }
                Cycles += JumpCycles(0x202A770, true);
                ctx.R14 = 0x2059195;
                Recomp.PushActiveCall(0x2059194);
                ARM9.Funcs.FUN_0202A770(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2059194))
                {
                    return;
                }
            }
            L2:
            uint __lr;
            // Pops the frame and returns. A popped address equal to the entry return address ends
            // the loop, and one equal to the third call's return point re-runs the epilogue. Any
            // other address inside the routine's range raises JumpError, and anything else goes
            // through IndirectJump and TailJump.
            for (;;)
            {
            Cycles += 1 + FetchCycles(0x2059180, 1, true);
            uint __top = ctx.R13;
            uint __addr = __top;
            ctx.R4 = Read32(__addr);
            ctx.R5 = Read32(__addr + 4);
            ctx.R6 = Read32(__addr + 8);
            __lr = Read32(__addr + 12);
            Cycles -= SequentialSaving(__addr, 4, false);
            ctx.R13 = __top + 16u;
            Cycles += JumpCycles(__lr, (__lr & 1u) != 0u);
            if ((__lr & ~1u) != lr)
            {
                if ((__lr & ~1u) == 0x2059194u)
                      continue;
                if ((__lr & ~1u) - 0x205915Eu < 56u)
                    throw JumpError("FUN_0205915C", 0x2059194u, __lr);
                uint _ret_lr = ctx.R14;
                IndirectJump(ctx, __lr);
                TailJump(ctx, _ret_lr, lr);
            }
            break;
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped return address, so the caller
            // continues in Thumb or ARM state to match.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__lr & 0x1u) << 5), 0xFF);
        }
            /// <summary>
            /// Takes an object pointer in R0, a count in R1 and a flag in R2. R3 reaches
            /// FUN_0202A770 unchanged.
            /// </summary>
            public static void FUN_02059198(RecompContext ctx)
            {
                NoteEntry(0x2059198); uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20591A6))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(0x20591A8))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(0x20591B4))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(0x20591EC))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(0x20591F8))
                {
                    goto L4;
                }
            }
            Cycles += FetchCycles(0x2059180, 4, true) + FetchCycles(0x20591A0, 1, true);
            NoteBlock(ctx, 0x2059198);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x2059198);
            }
            uint __sp = ctx.R13;
            uint __new_sp = __sp - 16u;
            Write32(__new_sp, ctx.R4);
            Write32(__new_sp + 4, ctx.R5);
            Write32(__new_sp + 8, ctx.R6);
            Write32(__new_sp + 12, ctx.R14);
            Cycles -= SequentialSaving(__new_sp, 4, true);
            ctx.R13 = __sp - 16u;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            {
                // Only Z is derived from R2 here. R4 keeps the flag across the call so it can be
                // tested again afterwards.
                var __r = ctx.R2;
                ctx.Z = __r == 0u;
                ctx.R4 = __r;
            }
            // Element size is 0x20 when the flag is zero and 0x40 otherwise. L0 and L1 are also
            // resume and return targets, so each path sets R2 before reaching L1.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x20591A6, true);
            }
            else
            {
                Cycles += FetchCycles(0x20591A0, 2, true);
                ctx.R2 = 0x40u;
                Cycles += JumpCycles(0x20591A8, true);
                goto L1;
            }
            L0:
            Cycles += FetchCycles(0x20591A0, 1, true);
            ctx.R2 = 0x20u;
            L1:
            Cycles += FetchCycles(0x20591A0, 6, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R5 + 4u;
            {
                var __x = ctx.R1;
                var __y = 0x24u;
                var __r = __x + __y;
                ctx.C = __r < __x;
                ctx.V = ((__x ^ __r) & (__y ^ __r)) >> 31 != 0;
                ctx.R1 = __r;
            }
            {
                // Request size is count × element size. For example, count 3 gives 0xC0 with a
                // nonzero flag and 0x60 with a zero flag; the product wraps at 32 bits.
                var __r = ctx.R6 * ctx.R2;
                ctx.R2 = __r;
                ctx.N = __r >> 31 != 0;
                ctx.Z = __r == 0u;
            }
            Cycles += JumpCycles(0x202A770, true);
            ctx.R14 = 0x20591B5;
            Recomp.PushActiveCall(0x20591B4);
            ARM9.Funcs.FUN_0202A770(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20591B4))
            {
                return;
            }
            L2:
            Cycles += FetchCycles(0x20591A0, 6, true) + FetchCycles(0x20591C0, 14, true);
            // R0 now holds FUN_0202A770's return value and is used as a record pointer. R3 is the
            // record word at +8 minus the obj word at +12, and that difference shifted right by 14
            // is stored at record+16.
            ctx.R2 = Word(ctx.R0 + 8);
            ctx.R1 = Word(ctx.R5 + 12);
            ctx.R6 = 0x2u;
            ctx.R3 = ctx.R2 - ctx.R1;
            ctx.R1 = ctx.R3 >> 14;
            Write32(ctx.R0 + 16, ctx.R1);
            // Shifting left 16, right 16, left 31, then right 30 keeps only bit 0 of obj's first
            // word, moved to bit 1. That bit replaces bit 1 of the halfword at record+22.
            ctx.R5 = Word(ctx.R5);
            ctx.R1 = Halfword(ctx.R0 + 22);
            ctx.R5 = ctx.R5 << 16;
            ctx.R5 = ctx.R5 >> 16;
            ctx.R5 = ctx.R5 << 31;
            ctx.R2 = ctx.R0;
            ctx.R1 = ctx.R1 & ~ctx.R6;
            ctx.R5 = ctx.R5 >> 30;
            ctx.R1 = ctx.R1 | ctx.R5;
            ctx.R2 = ctx.R2 + 0x16u;
            Write16(ctx.R0 + 22, (ushort)(ctx.R1));
            {
                // The compare on R4 must come before R4 is reloaded from record+22, because the
                // reload overwrites the flag.
                var __x = ctx.R4;
                var __y = 0x0u;
                var __r = __x - __y;
                ctx.Z = __r == 0u;
                ctx.V = ((__x ^ __y) & (__x ^ __r)) >> 31 != 0;
            }
            ctx.R4 = Halfword(ctx.R2);
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x20591EC, true);
            }
            else
            {
                // Nonzero flag: sets bit 0 of the halfword at record+22 and takes bits 6–13 of R3
                // as an 8-bit value; for example, R3 = 0x1A40 gives 0x69.
                Cycles += FetchCycles(0x20591C0, 2, true) + FetchCycles(0x20591E0, 6, true);
                ctx.R1 = 0x1u;
                ctx.R4 = ctx.R4 & ~ctx.R1;
                ctx.R1 = 0x1u;
                ctx.R1 = ctx.R1 | ctx.R4;
                Write16(ctx.R2, (ushort)(ctx.R1));
                ctx.R1 = ctx.R3 << 18;
                {
                    var __r = ctx.R1 >> 24;
                    ctx.N = __r >> 31 != 0;
                    ctx.Z = __r == 0u;
                    ctx.C = (ctx.R1 & (1u << (24 - 1))) != 0u;
                    ctx.R1 = __r;
                }
                Cycles += JumpCycles(0x20591F8, true);
                goto L4;
            }
            // Zero flag: clears bit 0 of the halfword at record+22 and takes bits 5–13 of R3,
            // masked to 9 bits; for example, R3 = 0x1A40 gives 0xD2.
            L3:
            Cycles += FetchCycles(0x20591E0, 6, true);
            ctx.R1 = 0x1u;
            ctx.R4 = ctx.R4 & ~ctx.R1;
            Write16(ctx.R2, (ushort)(ctx.R4));
            Cycles += ReadWordCycles(0x20591FC);
            ctx.R1 = 0x1FFu;
            ctx.C = (ctx.R3 & (1u << (5 - 1))) != 0u;
            ctx.R2 = ctx.R3 >> 5;
            {
                var __r = ctx.R1 & ctx.R2;
                ctx.N = __r >> 31 != 0;
                ctx.Z = __r == 0u;
                ctx.R1 = __r;
            }
            // Stores the selected value as a halfword at record+20, then pops the frame. R0 still
            // holds the record pointer on return.
            L4:
            uint __lr;
            for (;;)
            {
                Cycles += 1 + FetchCycles(0x20591E0, 2, true);
                Write16(ctx.R0 + 20, (ushort)(ctx.R1));
                uint __top = ctx.R13;
                uint __addr = __top;
                ctx.R4 = Read32(__addr);
                ctx.R5 = Read32(__addr + 4);
                ctx.R6 = Read32(__addr + 8);
                __lr = Read32(__addr + 12);
                Cycles -= SequentialSaving(__addr, 4, false);
                ctx.R13 = __top + 16u;
                Cycles += JumpCycles(__lr, (__lr & 1u) != 0u);
                if ((__lr & ~1u) == lr)
                    break;
                // Popped addresses that land on this routine's labels resume there, and 0x20591F8
                // re-runs the store and pop. Any other address in the routine's range raises
                // JumpError.
                switch (__lr & ~1u)
                {
                case 0x20591A6u:
                       goto L0;
                case 0x20591A8u:
                       goto L1;
                case 0x20591ECu:
                       goto L3;
                case 0x20591F8u:
                       continue;
                }
                if ((__lr & ~1u) - 0x205919Au < 102u)
                    throw JumpError("FUN_02059198", 0x20591FAu, __lr);
                uint __ret = ctx.R14;
                IndirectJump(ctx, __lr);
                TailJump(ctx, __ret, lr);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__lr & 0x1u) << 5), 0xFF);
        }
        }
    }
}
