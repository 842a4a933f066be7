/*
 * Runs three guest ARM routines against a shared register context. Each routine adds its cycle
 * costs to the global Cycles counter and services due events once Cycles reaches NextEvent. The
 * first rounds a loaded word up to a multiple of four. The second releases and clears fields of
 * the block addressed by R0 through two calls. The third maps R1 through two calls together with
 * the R0 block. Each routine can be re-entered mid-body through a pending resume address, and each
 * ends by dispatching its return target and copying that target's low bit into the CPSR Thumb bit.
 */
using LibRecomp;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loads a word through Word(R0) and rounds it up to the next multiple of four in R0, then
        /// returns through R14. For example, 0x1001 has low bits 1, so it becomes 0x1000 + 4 =
        /// 0x1004, while 0x1004 has low bits 0 and is kept.
        /// </summary>
        public static void FUN_0206F424(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0206F424);
            // This is the return address with the Thumb bit cleared; the return dispatch compares
            // targets against it to tell a normal return from a jump elsewhere.
            var __savedRA = ctx.R14 & ~1u;
            // When a pending resume names 0x0206F432, the return instruction, it is consumed and
            // the body is skipped, so execution goes straight to the return dispatch.
            if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F432)))
            {
                Cycles += FetchCycles(0x0206F420, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206F424);


                // Events that are due by the current cycle count are serviced at block entry,
                // before any register changes.
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206F424);


                ctx.R0 = Word(ctx.R0);


                ctx.R1 = 3;
                // Only the flags are kept from this AND; Z set means the low two bits are zero, so
                // the value is already aligned.
                var __t = ctx.R1 & ctx.R0;
                ctx.N = (int)__t < 0; ctx.Z = __t == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x0206F432, true);
                }

                else
                {
                    Cycles += FetchCycles(0x0206F420, 3, true);
                    ctx.R1 = 3;
                    // Clears the low two bits, and the add of 4 below then reaches the next
                    // multiple of four, setting all four flags from the sum.
                    ctx.R0 = ctx.R0 & ~ctx.R1;
                    var a = ctx.R0;
                    var __b = 4u;
                    var c = unchecked(a + __b);
                    ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (__b ^ c)) < 0;
                    ctx.R0 = c;
                }
            }
            // Return dispatch: it breaks for the caller's address, throws for any other target
            // inside this body, and otherwise hands control on through IndirectJump and TailJump.
            while (true)
            {
                Cycles += FetchCycles(0x0206F420, 1, true);
                var __rtarget = ctx.R14;
                Cycles += JumpCycles(__rtarget, (__rtarget & 1u) != 0u);
                if ((__rtarget & ~1u) == __savedRA) break;
                if ((__rtarget & ~1u) == 0x0206F432) continue;
                // Unsigned wraparound makes this a single range test: targets from 0x0206F426
                // through 0x0206F433 fall inside the body where there is no resume point.
                if ((__rtarget & ~1u) - 0x0206F426u < 14u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F424", 0x0206F432, __rtarget);
                var __lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rtarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, __savedRA);
                break;
            }
            // Bit 5 of CPSR is the Thumb state bit; it is replaced by the low bit of R14, and all
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a block pointer in R0 and keeps it in R4. A nonzero word at offset 4 is passed to
        /// FUN_02026CE8 and then cleared. A nonzero word at offset 0xC0 leads to a call of
        /// FUN_0202E0E0 with base + 8, after which offsets 0xA8, 0xAC, 0xB0, 0xB4, 0xB8 and 0xBC
        /// are zeroed. R4 and the return address live in an 8-byte stack frame.
        /// </summary>
        public static void FUN_0206F434(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x0206F434);
            var __savedRA = ctx.R14 & ~1u;
            // __resume picks the labelled block that runs next; zero means a fresh entry from the
            // top, and each nonzero value matches one block in the loop below.
            var __resume = 0u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Only the first matching pending resume is taken, checked in ascending address
                // order.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F442u)) __resume = 0x0206F442u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F446u)) __resume = 0x0206F446u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F458u)) __resume = 0x0206F458u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F47Cu)) __resume = 0x0206F47Cu;
            }
            if (__resume == 0u)
            {
                Cycles += FetchCycles(0x0206F420, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206F434);


                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206F434);


                // Pushes R4 at [SP] and the return address at [SP+4]; the pop at the end reads
                // them back with the same layout.
                ctx.R13 = ctx.R13 - 8;

                Write32((ctx.R13 + 0), (ctx.R4));
                Write32((ctx.R13 + 4), (ctx.R14));
                Cycles -= SequentialSaving(ctx.R13, 2, true);


                ctx.R4 = ctx.R0;

                ctx.R0 = Word(ctx.R4 + 4);
                {
                    var a = ctx.R0;
                    var __b = 0u;
                    var c = unchecked(a - __b);
                    ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = a >= __b; ctx.V = (int)((a ^ __b) & (a ^ c)) < 0;
                }

                // When offset 4 holds zero, the call and the clear are skipped and control goes
                // straight to the offset 0xC0 check.
                if (ctx.Z)
                {
                    Cycles += JumpCycles(0x0206F446, true);
                    __resume = 0x0206F446u;
                }


                else
                {
                    Cycles += FetchCycles(0x0206F420, 1, true) + FetchCycles(0x0206F440, 1, true);
                    Cycles += JumpCycles(0x02026CE8, true);
                    // Return address 0x0206F443 carries the Thumb bit, and the active-call record
                    // lets an unwind resume at 0x0206F442.
                    ctx.R14 = 0x0206F443; LibRecomp.ARM9.Recomp.PushActiveCall(0x0206F442); Funcs.FUN_02026CE8(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If an unwind is under way and this call site is not its resume target, the
                    // method returns at once so the unwind reaches outer frames.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206F442)) return;
                    __resume = 0x0206F442u;
                }
            }
            uint __rtarget;
            while (true)
            {
                if (__resume == 0x0206F442u)
                {
                    Cycles += FetchCycles(0x0206F440, 2, true);
                    ctx.R0 = 0x0;
                    // Offset 4 is cleared only after FUN_02026CE8 returns, so the callee receives
                    // the old value in R0.
                    Write32((ctx.R4 + 4), (ctx.R0));
                    __resume = 0x0206F446u;
                }

                if (__resume == 0x0206F446u)
                {
                    Cycles += FetchCycles(0x0206F440, 5, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 0xC0;
                    ctx.R0 = Word(ctx.R0);
                    {
                        var a = ctx.R0;
                        var __b = 0u;
                        var c = unchecked(a - __b);
                        ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = a >= __b; ctx.V = (int)((a ^ __b) & (a ^ c)) < 0;
                    }

                    // When offset 0xC0 holds zero, the call and all six field clears are skipped
                    // and only the frame is popped.
                    if (ctx.Z)
                    {
                        Cycles += JumpCycles(0x0206F47C, true);
                        __resume = 0x0206F47Cu;
                    }


                    else
                    {
                        Cycles += FetchCycles(0x0206F440, 4, true);
                        // R0 = base + 8 is the argument to FUN_0202E0E0; the add sets flags as a
                        // flag-setting add would.
                        ctx.R0 = ctx.R4;
                        var a = ctx.R0;
                        var __b = 8u;
                        var c = unchecked(a + __b);
                        ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (__b ^ c)) < 0;
                        ctx.R0 = c;
                        Cycles += JumpCycles(0x0202E0E0, true);
                        ctx.R14 = 0x0206F459; LibRecomp.ARM9.Recomp.PushActiveCall(0x0206F458); Funcs.FUN_0202E0E0(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206F458)) return;
                        __resume = 0x0206F458u;
                    }
                }

                if (__resume == 0x0206F458u)
                {
                    // Stores the zero held in R1 to offsets 0xA8, 0xAC, 0xB0, 0xB8, 0xB4 and then
                    // 0xBC. R4 is overwritten with base + 0xBC for the last store and is restored
                    // from the stack by the pop that follows.
                    Cycles += FetchCycles(0x0206F440, 4, true) + FetchCycles(0x0206F460, 14, true);
                    ctx.R0 = ctx.R4;
                    ctx.R1 = 0x0;
                    ctx.R0 = ctx.R0 + 0xA8;
                    Write32((ctx.R0 + 0), (ctx.R1));
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 0xAC;
                    Write32((ctx.R0 + 0), (ctx.R1));
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 0xB0;
                    Write32((ctx.R0 + 0), (ctx.R1));
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 0xB8;
                    Write32((ctx.R0 + 0), (ctx.R1));
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 0xB4;
                    var a = ctx.R4;
                    var __b = 0xBCu;
                    var c = unchecked(a + __b);
                    ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (__b ^ c)) < 0;
                    ctx.R4 = c;
                    Write32((ctx.R0 + 0), (ctx.R1));
                    Write32((ctx.R4 + 0), (ctx.R1));
                    __resume = 0x0206F47Cu;
                }

                // Pops R4 and the return target from the 8-byte frame; the word from [SP+4]
                // decides where control goes.
                Cycles += 1 + FetchCycles(0x0206F460, 1, true);
                var __r14 = ctx.R13; var __raddr = __r14;
                ctx.R4 = Read32(__raddr + 0);
                __rtarget = Read32(__raddr + 4);
                Cycles -= SequentialSaving(__raddr, 2, false);
                ctx.R13 = __r14 + 8;
                Cycles += JumpCycles(__rtarget, (__rtarget & 1u) != 0u);
                if ((__rtarget & ~1u) == __savedRA) break;
                // A return target that equals an internal label re-enters the matching block
                // instead of leaving the routine.
                if ((__rtarget & ~1u) == 0x0206F446) { __resume = 0x0206F446u; continue; }
                if ((__rtarget & ~1u) == 0x0206F47C) { __resume = 0x0206F47Cu; continue; }
                // Any other target from 0x0206F436 through 0x0206F47D lies inside the body without
                // a resume point and raises JumpError.
                if ((__rtarget & ~1u) - 0x0206F436u < 72u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F434", 0x0206F47C, __rtarget);
                var __lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rtarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, __savedRA);
                break;
            }
            // The Thumb bit follows the low bit of the popped return target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__rtarget & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4, which holds the R0 block pointer. A zero R1 returns 0 in R0 at once. Otherwise
        /// FUN_0206F170 is called with R1 in R0, and its result is passed in R1, with the block
        /// back in R0, to FUN_0206F49C, whose R0 is left as the result.
        /// </summary>
        public static void FUN_0206F480(RecompContext ctx)
        {
            uint __rtarget;
            LibRecomp.ARM9.Recomp.NoteEntry(0x0206F480);
            var __savedRA = ctx.R14 & ~1u;
            var __resume = 0u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F48Cu)) __resume = 0x0206F48Cu;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F492u)) __resume = 0x0206F492u;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206F49Au)) __resume = 0x0206F49Au;
            }
            if (__resume == 0u)
            {
                Cycles += FetchCycles(0x0206F480, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206F480);


                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206F480);


                ctx.R13 = ctx.R13 - 8;

                Write32((ctx.R13 + 0), (ctx.R4));
                Write32((ctx.R13 + 4), (ctx.R14));
                Cycles -= SequentialSaving(ctx.R13, 2, true);


                // R4 keeps the R0 argument for the second call, because R0 is reused to pass R1 to
                // the first call.
                ctx.R4 = ctx.R0;

                {
                    // Compares R1 with zero; a nonzero R1 goes on to the call chain at 0x0206F48C.
                    var a = ctx.R1;
                    var __b = 0u;
                    var c = unchecked(a - __b);
                    ctx.Z = c == 0; ctx.C = a >= __b; ctx.V = (int)((a ^ __b) & (a ^ c)) < 0;
                }

                if (!ctx.Z)
                {
                    Cycles += JumpCycles(0x0206F48C, true);
                    __resume = 0x0206F48Cu;
                }

                else
                {
                    // When R1 is zero, R0 becomes 0 with N and Z set from it, and the frame is
                    // popped here without entering the loop.
                    Cycles += 1 + FetchCycles(0x0206F480, 2, true);
                    var c = 0u;
                    ctx.N = (int)c < 0; ctx.Z = c == 0;
                    ctx.R0 = c;
                    var __r14 = ctx.R13; var __raddr = __r14;
                    ctx.R4 = Read32(__raddr + 0);
                    __rtarget = Read32(__raddr + 4);
                    Cycles -= SequentialSaving(__raddr, 2, false);
                    ctx.R13 = __r14 + 8;
                    Cycles += JumpCycles(__rtarget, (__rtarget & 1u) != 0u);
                    // A popped target equal to the caller's address leaves __resume at zero and
                    // returns below. A target of 0x0206F48C re-enters the call chain, and any
                    // other in-body target throws.
                    if ((__rtarget & ~1u) != __savedRA)
                    {
                        if ((__rtarget & ~1u) == 0x0206F48C)
                        {
                            __resume = 0x0206F48Cu;
                        }
                        else
                        {
                            if ((__rtarget & ~1u) - 0x0206F482u < 26u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F480", 0x0206F48A, __rtarget);
                            var __lr = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rtarget);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, __savedRA);
                        }
                    }
                    if (__resume == 0u)
                    {
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__rtarget & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }
            while (true)
            {
                if (__resume == 0x0206F48Cu)
                {
                    Cycles += FetchCycles(0x0206F480, 3, true);
                    // Moves R1 into R0 as the argument; the add of 0 only sets the flags.
                    ctx.R0 = ctx.R1;
                    var a = ctx.R0;
                    var __b = 0u;
                    var c = unchecked(a + __b);
                    ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (__b ^ c)) < 0;
                    ctx.R0 = c;
                    Cycles += JumpCycles(0x0206F170, true);
                    ctx.R14 = 0x0206F493; LibRecomp.ARM9.Recomp.PushActiveCall(0x0206F492); Funcs.FUN_0206F170(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206F492)) return;
                    __resume = 0x0206F492u;
                }

                if (__resume == 0x0206F492u)
                {
                    Cycles += FetchCycles(0x0206F480, 4, true);
                    // FUN_0206F170's result moves into R1 and the saved block pointer goes back
                    // into R0 for FUN_0206F49C.
                    ctx.R1 = ctx.R0;
                    ctx.R0 = ctx.R4;
                    var a = ctx.R0;
                    var __b = 0u;
                    var c = unchecked(a + __b);
                    ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a; ctx.V = (int)((a ^ c) & (__b ^ c)) < 0;
                    ctx.R0 = c;
                    Cycles += JumpCycles(0x0206F49C, true);
                    ctx.R14 = 0x0206F49B; LibRecomp.ARM9.Recomp.PushActiveCall(0x0206F49Au); Funcs.FUN_0206F49C(ctx); LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206F49Au)) return;
                    __resume = 0x0206F49Au;
                }

                // Uses the same pop and dispatch as the early-return path; R0 still holds what
                // FUN_0206F49C left.
                Cycles += 1 + FetchCycles(0x0206F480, 1, true);
                var __r14 = ctx.R13; var __raddr = __r14;
                ctx.R4 = Read32(__raddr + 0);
                __rtarget = Read32(__raddr + 4);
                Cycles -= SequentialSaving(__raddr, 2, false);
                ctx.R13 = __r14 + 8;
                Cycles += JumpCycles(__rtarget, (__rtarget & 1u) != 0u);
                if ((__rtarget & ~1u) == __savedRA) break;
                if ((__rtarget & ~1u) == 0x0206F48C) { __resume = 0x0206F48Cu; continue; }
                // Targets from 0x0206F482 through 0x0206F49B lie inside the body with no resume
                // point and throw JumpError.
                if ((__rtarget & ~1u) - 0x0206F482u < 26u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206F480", 0x0206F49A, __rtarget);
                var __lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rtarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __lr, __savedRA);
                break;
            }
            // The Thumb bit is taken from the low bit of the popped return target.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__rtarget & 1u) << 5), 0xFF);
        }
    }
}
