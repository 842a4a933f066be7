/*
 * Runs the guest Thumb routine at 0x20632B0 against the shared RecompContext registers, guest
 * memory and the global Cycles counter. It pushes R3–R7 and LR, and when R0 is zero it calls
 * FUN_02060608 and returns. Otherwise it reads two bytes from the record addressed by R1 into R4
 * and R6, and lets the selector in R0, together with helper call results, replace R4 with a fixed
 * code. R2 then picks one of two endings: pass R6 and R4 to FUN_0206049C and FUN_0206050C, or
 * compare them with stored words and call FUN_020CCC78 or FUN_020CCD44 when flag bits are clear.
 * Apart from the unwinding returns after calls, each exit pops the same 24-byte frame and goes
 * through returnDispatch, and the labels, the resume checks and the dispatch switch must list the
 * same addresses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes guest R0 as a selector, R1 as the address of a record read at offsets 10, 11 and
        /// 20, and R2 as the choice between the two endings; R13 must have 24 writable bytes below
        /// it for the saved registers.
        /// </summary>
        public static void FUN_020632B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20632B0);
            // The entry return address with the Thumb bit cleared; returnDispatch compares the
            // popped return address with it to tell a plain return from a jump somewhere else.
            uint commonCallSig = ctx.R14 & ~1u;
            uint val;
            uint site;
            // A resumed run jumps straight to a label past the prologue, so nothing is pushed
            // again and the resumed code relies on the frame and registers saved before it paused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20632C0))
                {
                    // Call-site labels restart just after a helper call returns; plain labels
                    // restart at branch targets inside the routine.
                    goto call_site_0x20632c0;
                }
                if (Recomp.TakePendingResume(0x20632C2))
                {
                    goto l_0x20632c2;
                }
                if (Recomp.TakePendingResume(0x20632D0))
                {
                    goto l_0x20632d0;
                }
                if (Recomp.TakePendingResume(0x20632D2))
                {
                    goto l_0x20632d2;
                }
                if (Recomp.TakePendingResume(0x20632E0))
                {
                    goto l_0x20632e0;
                }
                if (Recomp.TakePendingResume(0x20632EC))
                {
                    goto l_0x20632ec;
                }
                if (Recomp.TakePendingResume(0x20632F4))
                {
                    goto call_site_0x20632f4;
                }
                if (Recomp.TakePendingResume(0x20632F8))
                {
                    goto l_0x20632f8;
                }
                if (Recomp.TakePendingResume(0x20632FC))
                {
                    goto l_0x20632fc;
                }
                if (Recomp.TakePendingResume(0x206330C))
                {
                    goto call_site_0x206330c;
                }
                if (Recomp.TakePendingResume(0x2063314))
                {
                    goto call_site_0x2063314;
                }
                if (Recomp.TakePendingResume(0x206331C))
                {
                    goto l_0x206331c;
                }
                if (Recomp.TakePendingResume(0x2063324))
                {
                    goto call_site_0x2063324;
                }
                if (Recomp.TakePendingResume(0x206332C))
                {
                    goto l_0x206332c;
                }
                if (Recomp.TakePendingResume(0x206332E))
                {
                    goto l_0x206332e;
                }
                if (Recomp.TakePendingResume(0x206333E))
                {
                    goto call_site_0x206333e;
                }
                if (Recomp.TakePendingResume(0x2063346))
                {
                    goto l_0x2063346;
                }
                if (Recomp.TakePendingResume(0x2063364))
                {
                    goto call_site_0x2063364;
                }
                if (Recomp.TakePendingResume(0x206336A))
                {
                    goto l_0x206336a;
                }
                if (Recomp.TakePendingResume(0x2063386))
                {
                    goto l_0x2063386;
                }
                if (Recomp.TakePendingResume(0x2063388))
                {
                    goto l_0x2063388;
                }
                if (Recomp.TakePendingResume(0x2063392))
                {
                    goto l_0x2063392;
                }
                if (Recomp.TakePendingResume(0x20633AA))
                {
                    goto l_0x20633aa;
                }
                if (Recomp.TakePendingResume(0x20633AC))
                {
                    goto l_0x20633ac;
                }
                if (Recomp.TakePendingResume(0x20633B6))
                {
                    goto call_site_0x20633b6;
                }
                if (Recomp.TakePendingResume(0x20633B8))
                {
                    goto l_0x20633b8;
                }
                if (Recomp.TakePendingResume(0x20633BE))
                {
                    goto call_site_0x20633be;
                }
                if (Recomp.TakePendingResume(0x20633C4))
                {
                    goto l_0x20633c4;
                }
            }
            // Charges instruction fetches in the 32-byte region holding them, here 0x20632B0 &
            // ~0x1F = 0x20632A0; each later FetchCycles names its region the same way.
            Cycles += CPUTiming.FetchCycles(0x20632A0, 5, true);
            Recomp.NoteBlock(ctx, 0x20632B0);
            // Pending scheduler events are handled once the running total reaches NextEvent,
            // before any guest register or memory is changed.
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x20632B0);
            }
            uint sp = ctx.R13;
            // Stores R3–R7 and LR as a 24-byte block below SP, lowest register at the lowest
            // address; all three epilogues read them back from the same offsets, with LR going
            // into val.
            uint addr = sp - 24;
            Write32(addr, ctx.R3);
            Write32(addr + 4, ctx.R4);
            Write32(addr + 8, ctx.R5);
            Write32(addr + 12, ctx.R6);
            Write32(addr + 16, ctx.R7);
            Write32(addr + 20, ctx.R14);
            // The cost of grouped sequential stores is less than six separate ones, so the
            // difference is subtracted.
            Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = sp - 24;
            // R5 and R7 hold the incoming R0 and R2 across the helper calls. R5 is tested against
            // 163, 164, 165, 255, 256 and 360, and R7 chooses the ending at 0x206336A.
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R2;
            ctx.Z = ctx.R5 == 0;
            // A zero selector takes the short path: R2 is copied to R0, FUN_02060608 is called,
            // and the routine returns without reading the record in R1.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20632C2, true);
                goto l_0x20632c2;
            }
            Cycles += CPUTiming.FetchCycles(0x20632A0, 3, true);
            {
                // Adding zero copies R7 into R0 and sets N and Z from it; because the result
                // equals the input, C and V always come out clear.
                uint a = ctx.R7;
                uint b = 0;
                uint r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                ctx.R0 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x2060608, true);
            // Bit 0 of the return address is set to mark Thumb state; PushActiveCall and
            // PopActiveCall bracket every helper call the same way.
            ctx.R14 = 0x20632C1;
            Recomp.PushActiveCall(0x20632C0);
            Funcs.FUN_02060608(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress that cannot resume at this call site, the
            // routine returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20632C0))
            {
                return;
            }
            // Short-path epilogue: restores R3–R7, takes the saved LR into val, releases the 24
            // bytes and records in site where the return came from.
            call_site_0x20632c0:
            Cycles += 1L + CPUTiming.FetchCycles(0x20632C0, 1, true);
            uint sp2 = ctx.R13;
            ctx.R3 = Read32(sp2);
            ctx.R4 = Read32(sp2 + 4);
            ctx.R5 = Read32(sp2 + 8);
            ctx.R6 = Read32(sp2 + 12);
            ctx.R7 = Read32(sp2 + 16);
            val = Read32(sp2 + 20);
            Cycles -= CPUTiming.SequentialSaving(sp2, 6, false);
            ctx.R13 = sp2 + 24;
            // The jump cost depends on whether the target is Thumb code, taken from bit 0 of val.
            Cycles += CPUTiming.JumpCycles(val, (val & 1) != 0);
            site = 0x20632C0;
            goto returnDispatch;
            l_0x20632c2:
            Cycles += CPUTiming.FetchCycles(0x20632C0, 5, true);
            // R2 becomes ~1 = 0xFFFFFFFE, that is -2. When the word at R1+20 equals -2, both byte
            // reads below use 0 as their base instead of R1.
            ctx.R2 = 1;
            ctx.R0 = Loads.Word(ctx.R1 + 20);
            ctx.R2 = ~ctx.R2;
            ctx.Z = ctx.R0 - ctx.R2 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20632D0, true);
                goto l_0x20632d0;
            }
            Cycles += CPUTiming.FetchCycles(0x20632C0, 2, true);
            ctx.R2 = 0;
            Cycles += CPUTiming.JumpCycles(0x20632D2, true);
            goto l_0x20632d2;
            l_0x20632d0:
            Cycles += CPUTiming.FetchCycles(0x20632C0, 1, true);
            // The word was not -2, so the byte at offset 10 is read from the record itself.
            ctx.R2 = ctx.R1;
            l_0x20632d2:
            Cycles += CPUTiming.FetchCycles(0x20632C0, 6, true);
            // R4 = byte at base+10 minus 1, so a zero byte gives 0xFFFFFFFF; this value is kept
            // unless a selector branch below replaces it.
            ctx.R2 = Read8(ctx.R2 + 10);
            ctx.R4 = ctx.R2 - 1;
            ctx.R2 = 1;
            ctx.R2 = ~ctx.R2;
            // R0 still holds the word from R1+20, so the same -2 test decides whether R1 is
            // cleared before the second byte read.
            ctx.Z = ctx.R0 - ctx.R2 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20632E0, true);
                goto l_0x20632e0;
            }
            Cycles += CPUTiming.FetchCycles(0x20632C0, 1, true);
            ctx.R1 = 0;
            l_0x20632e0:
            Cycles += CPUTiming.FetchCycles(0x20632E0, 4, true);
            // R6 = byte at R1+11 minus 1; it survives the helper calls and is either compared with
            // the word at 0x20FF974 or passed to FUN_0206049C.
            ctx.R0 = Read8(ctx.R1 + 11);
            ctx.R6 = ctx.R0 - 1;
            {
                // Selectors 163 and 165 both go to the call at 0x20632EC; any other value goes on
                // to the 164 test.
                uint a = ctx.R5;
                uint b = 163;
                uint r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20632EC, true);
                goto l_0x20632ec;
            }
            Cycles += CPUTiming.FetchCycles(0x20632E0, 2, true);
            {
                uint a = ctx.R5;
                uint b = 165;
                uint r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20632FC, true);
                goto l_0x20632fc;
            }
            l_0x20632ec:
            Cycles += CPUTiming.FetchCycles(0x20632E0, 4, true);
            // FUN_020C9E64 is called with R0=50 and R1=0. A zero result sets R4 to 11. A nonzero
            // result falls to the 164 test, which 163 and 165 fail, so it continues at 0x206332E.
            ctx.R0 = 50;
            {
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x20C9E64, true);
            ctx.R14 = 0x20632F5;
            Recomp.PushActiveCall(0x20632F4);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20632F4))
            {
                return;
            }
            call_site_0x20632f4:
            Cycles += CPUTiming.FetchCycles(0x20632E0, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20632FC, true);
                goto l_0x20632fc;
            }
            l_0x20632f8:
            Cycles += CPUTiming.FetchCycles(0x20632E0, 2, true);
            // This block is also reached by a backward branch from 0x206332C, so events are
            // checked here as well as at entry.
            Recomp.NoteBlock(ctx, 0x20632F8);
            if (Cycles >= NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x20632F8);
            }
            ctx.R4 = 11;
            Cycles += CPUTiming.JumpCycles(0x206336A, true);
            goto l_0x206336a;
            l_0x20632fc:
            Cycles += CPUTiming.FetchCycles(0x20632E0, 2, true);
            // Any selector other than 164 goes to the 255/256 range test at 0x206332E.
            ctx.Z = ctx.R5 - 164 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x206332E, true);
                goto l_0x206332e;
            }
            Cycles += CPUTiming.FetchCycles(0x2063300, 6, true);
            // The read of the word at 0x20633C8 is charged along with the constant 1010 set below.
            Cycles += CPUTiming.ReadWordCycles(0x20633C8);
            // Selector 164 overwrites R5 with 1010 and clears R4, then calls FUN_020C9E44 with
            // R0=1010 and R1=0.
            ctx.R5 = 1010;
            ctx.R1 = 0;
            {
                uint a = ctx.R5;
                uint b = 0;
                uint r = a + b;
                ctx.C = r < a;
                ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                ctx.R0 = r;
            }
            {
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R4 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x20C9E44, true);
            ctx.R14 = 0x206330D;
            Recomp.PushActiveCall(0x206330C);
            Funcs.FUN_020C9E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206330C))
            {
                return;
            }
            call_site_0x206330c:
            Cycles += CPUTiming.FetchCycles(0x2063300, 4, true);
            {
                // The same arguments, 1010 and 0, are passed a second time, and only the second
                // call's result is tested.
                uint a = ctx.R5;
                uint b = 0;
                uint r = a + b;
                ctx.C = r < a;
                ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                ctx.R0 = r;
            }
            {
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x20C9E44, true);
            ctx.R14 = 0x2063315;
            Recomp.PushActiveCall(0x2063314);
            Funcs.FUN_020C9E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2063314))
            {
                return;
            }
            call_site_0x2063314:
            Cycles += CPUTiming.FetchCycles(0x2063300, 2, true);
            // Unsigned compare: a result of 5 or more sets R4 to 36, while 0 to 4 go on to the
            // next check with R0=46 and R1 taken from R4, cleared above.
            ctx.C = ctx.R0 >= 5;
            if (ctx.C)
            {
                Cycles += CPUTiming.FetchCycles(0x2063300, 2, true);
                ctx.R4 = 36;
                Cycles += CPUTiming.JumpCycles(0x206336A, true);
                goto l_0x206336a;
            }
            Cycles += CPUTiming.JumpCycles(0x206331C, true);
            l_0x206331c:
            Cycles += CPUTiming.FetchCycles(0x2063300, 2, true) + CPUTiming.FetchCycles(0x2063320, 2, true);
            ctx.R0 = 46;
            {
                uint a = ctx.R4;
                uint b = 0;
                uint r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                ctx.R1 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x20C9E64, true);
            ctx.R14 = 0x2063325;
            Recomp.PushActiveCall(0x2063324);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2063324))
            {
                return;
            }
            call_site_0x2063324:
            Cycles += CPUTiming.FetchCycles(0x2063320, 2, true);
            // A nonzero result sets R4 to 19; zero goes through 0x206332C back to 0x20632F8, which
            // sets R4 to 11.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.FetchCycles(0x2063320, 2, true);
                ctx.R4 = 19;
                Cycles += CPUTiming.JumpCycles(0x206336A, true);
                goto l_0x206336a;
            }
            Cycles += CPUTiming.JumpCycles(0x206332C, true);
            l_0x206332c:
            Cycles += CPUTiming.FetchCycles(0x2063320, 1, true);
            Cycles += CPUTiming.JumpCycles(0x20632F8, true);
            goto l_0x20632f8;
            l_0x206332e:
            Cycles += CPUTiming.FetchCycles(0x2063320, 4, true);
            // R0 = R5 - 255, then compared unsigned with 1, so only 255 and 256 stay here. 255
            // gives 0, and the borrow clears C; 256 gives 1 and sets Z. 257 gives 2, sets C and
            // clears Z, and so branches; values below 255 wrap to large numbers and branch too.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 - 255;
            {
                uint a = ctx.R0;
                uint b = 1;
                uint r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            if (ctx.C && !ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2063346, true);
                goto l_0x2063346;
            }
            Cycles += CPUTiming.FetchCycles(0x2063320, 4, true);
            // For selector 255 or 256, FUN_020C9E64 is called with R0=192 and R1=0. A nonzero
            // result sets R4 to 23; zero falls to the 360 test, which these selectors fail.
            ctx.R0 = 192;
            {
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x20C9E64, true);
            ctx.R14 = 0x206333F;
            Recomp.PushActiveCall(0x206333E);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206333E))
            {
                return;
            }
            call_site_0x206333e:
            Cycles += CPUTiming.FetchCycles(0x2063320, 1, true) + CPUTiming.FetchCycles(0x2063340, 1, true);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.FetchCycles(0x2063340, 2, true);
                ctx.R4 = 23;
                Cycles += CPUTiming.JumpCycles(0x206336A, true);
                goto l_0x206336a;
            }
            Cycles += CPUTiming.JumpCycles(0x2063346, true);
            l_0x2063346:
            Cycles += CPUTiming.FetchCycles(0x2063340, 4, true);
            // R0 = 90 << 2 = 360; any selector other than 360 keeps its current R4 and goes
            // straight to the ending.
            ctx.R0 = 90;
            ctx.R0 = ctx.R0 << 2;
            ctx.Z = ctx.R5 - ctx.R0 == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x206336A, true);
                goto l_0x206336a;
            }
            Cycles += CPUTiming.FetchCycles(0x2063340, 9, true) + CPUTiming.FetchCycles(0x2063360, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x20633CC);
            // R1 = halfword at 0x20E7410, R2 = that halfword + 4, R3 = R2 * 10, then R1 = halfword
            // at 0x20E7710 + R3. For example, a halfword of 2 gives R2=6 and R3=60, and reads
            // 0x20E774C; FUN_020C9EE4 then gets R0=33 with those R1 and R2.
            ctx.R1 = 0x20E7400;
            ctx.R0 = 33;
            ctx.R1 = Loads.Halfword(ctx.R1 + 16);
            ctx.R2 = ctx.R1 + 4;
            ctx.R1 = 10;
            {
                uint a = ctx.R2;
                uint b = 0;
                uint r = a + b;
                ctx.C = r < a;
                ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                ctx.R3 = r;
            }
            {
                uint r = ctx.R1 * ctx.R3;
                ctx.R3 = r;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
            }
            Cycles += CPUTiming.ReadWordCycles(0x20633D0);
            ctx.R1 = 0x20E7710;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R3);
            Cycles += CPUTiming.JumpCycles(0x20C9EE4, true);
            ctx.R14 = 0x2063365;
            Recomp.PushActiveCall(0x2063364);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2063364))
            {
                return;
            }
            call_site_0x2063364:
            Cycles += CPUTiming.FetchCycles(0x2063360, 2, true);
            // A nonzero result sets R4 to 13; zero keeps R4 as read from the record byte.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x206336A, true);
                goto l_0x206336a;
            }
            Cycles += CPUTiming.FetchCycles(0x2063360, 1, true);
            ctx.R4 = 13;
            l_0x206336a:
            Cycles += CPUTiming.FetchCycles(0x2063360, 2, true);
            // A zero R7 (the incoming R2) goes to 0x20633B8 and hands R6 and R4 to two calls; a
            // nonzero R7 compares them with stored words first.
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20633B8, true);
                goto l_0x20633b8;
            }
            Cycles += CPUTiming.FetchCycles(0x2063360, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x20633D4);
            ctx.R0 = 0x20FF90C;
            // The word at 0x20FF974 (0x20FF90C + 104) equal to R6 skips FUN_020CCC78.
            ctx.R0 = Loads.Word(ctx.R0 + 104);
            ctx.Z = ctx.R0 - ctx.R6 == 0;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2063392, true);
                goto l_0x2063392;
            }
            Cycles += CPUTiming.FetchCycles(0x2063360, 5, true) + CPUTiming.FetchCycles(0x2063380, 1, true);
            Cycles += CPUTiming.ReadWordCycles(0x20633D8);
            ctx.R0 = 0x219C078;
            // Bit 14 (1 << 14 = 0x4000) of the word at 0x219C0EC becomes R0 = 0 when set and R0 =
            // 1 when clear. So FUN_020CCC78(0) runs only when R6 differs from the stored word and
            // that bit is clear.
            ctx.R1 = Loads.Word(ctx.R0 + 116);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 14;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2063386, true);
                goto l_0x2063386;
            }
            Cycles += CPUTiming.FetchCycles(0x2063380, 2, true);
            ctx.R0 = 1;
            Cycles += CPUTiming.JumpCycles(0x2063388, true);
            goto l_0x2063388;
            l_0x2063386:
            Cycles += CPUTiming.FetchCycles(0x2063380, 1, true);
            ctx.R0 = 0;
            l_0x2063388:
            Cycles += CPUTiming.FetchCycles(0x2063380, 2, true);
            {
                // Subtracting zero only sets Z from R0 for the branch below.
                uint a = ctx.R0;
                uint b = 0;
                uint r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2063392, true);
                goto l_0x2063392;
            }
            Cycles += CPUTiming.FetchCycles(0x2063380, 3, true);
            {
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x20CCC78, true);
            ctx.R14 = 0x2063393;
            // No call-site label follows this call; a resume at 0x2063392 and a normal return both
            // continue at l_0x2063392.
            Recomp.PushActiveCall(0x2063392);
            Funcs.FUN_020CCC78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2063392))
            {
                return;
            }
            l_0x2063392:
            Cycles += CPUTiming.FetchCycles(0x2063380, 4, true);
            Cycles += CPUTiming.ReadWordCycles(0x20633D4);
            ctx.R0 = 0x20FF90C;
            // The same pattern is applied to R4. A word at 0x20FF958 equal to R4 returns at once.
            // Otherwise, a clear bit 10 (0x400) of the word at 0x219C0EC leads to FUN_020CCD44(60)
            // before returning.
            ctx.R0 = Loads.Word(ctx.R0 + 76);
            {
                uint a = ctx.R0;
                uint b = ctx.R4;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20633C4, true);
                goto l_0x20633c4;
            }
            Cycles += CPUTiming.FetchCycles(0x2063380, 3, true) + CPUTiming.FetchCycles(0x20633A0, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x20633D8);
            ctx.R0 = 0x219C078;
            ctx.R1 = Loads.Word(ctx.R0 + 116);
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 10;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20633AA, true);
                goto l_0x20633aa;
            }
            Cycles += CPUTiming.FetchCycles(0x20633A0, 2, true);
            ctx.R0 = 1;
            Cycles += CPUTiming.JumpCycles(0x20633AC, true);
            goto l_0x20633ac;
            l_0x20633aa:
            Cycles += CPUTiming.FetchCycles(0x20633A0, 1, true);
            ctx.R0 = 0;
            l_0x20633ac:
            Cycles += CPUTiming.FetchCycles(0x20633A0, 2, true);
            {
                uint a = ctx.R0;
                uint b = 0;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20633C4, true);
                goto l_0x20633c4;
            }
            Cycles += CPUTiming.FetchCycles(0x20633A0, 3, true);
            {
                uint r = 60;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x20CCD44, true);
            ctx.R14 = 0x20633B7;
            Recomp.PushActiveCall(0x20633B6);
            Funcs.FUN_020CCD44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20633B6))
            {
                return;
            }
            call_site_0x20633b6:
            Cycles += 1L + CPUTiming.FetchCycles(0x20633A0, 1, true);
            // Epilogue after FUN_020CCD44, laid out like the other two; site records this exit for
            // returnDispatch's error report.
            uint sp3 = ctx.R13;
            ctx.R3 = Read32(sp3);
            ctx.R4 = Read32(sp3 + 4);
            ctx.R5 = Read32(sp3 + 8);
            ctx.R6 = Read32(sp3 + 12);
            ctx.R7 = Read32(sp3 + 16);
            val = Read32(sp3 + 20);
            Cycles -= CPUTiming.SequentialSaving(sp3, 6, false);
            ctx.R13 = sp3 + 24;
            Cycles += CPUTiming.JumpCycles(val, (val & 1) != 0);
            site = 0x20633B6;
            goto returnDispatch;
            l_0x20633b8:
            Cycles += CPUTiming.FetchCycles(0x20633A0, 3, true);
            {
                // With R7 zero, R6 goes to FUN_0206049C and then R4 to FUN_0206050C, and control
                // falls into the shared epilogue.
                uint a = ctx.R6;
                uint b = 0;
                uint r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                ctx.R0 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x206049C, true);
            ctx.R14 = 0x20633BF;
            Recomp.PushActiveCall(0x20633BE);
            Funcs.FUN_0206049C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20633BE))
            {
                return;
            }
            call_site_0x20633be:
            Cycles += CPUTiming.FetchCycles(0x20633A0, 1, true) + CPUTiming.FetchCycles(0x20633C0, 2, true);
            {
                uint a = ctx.R4;
                uint b = 0;
                uint r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = ((a ^ r) & (b ^ r)) >> 31 != 0;
                ctx.R0 = r;
            }
            Cycles += CPUTiming.JumpCycles(0x206050C, true);
            ctx.R14 = 0x20633C5;
            Recomp.PushActiveCall(0x20633C4);
            Funcs.FUN_0206050C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20633C4))
            {
                return;
            }
            // Shared epilogue, also reached directly when the stored word matches R4 or bit 10 is
            // set.
            l_0x20633c4:
            Cycles += 1L + CPUTiming.FetchCycles(0x20633C0, 1, true);
            uint sp4 = ctx.R13;
            ctx.R3 = Read32(sp4);
            ctx.R4 = Read32(sp4 + 4);
            ctx.R5 = Read32(sp4 + 8);
            ctx.R6 = Read32(sp4 + 12);
            ctx.R7 = Read32(sp4 + 16);
            val = Read32(sp4 + 20);
            Cycles -= CPUTiming.SequentialSaving(sp4, 6, false);
            ctx.R13 = sp4 + 24;
            Cycles += CPUTiming.JumpCycles(val, (val & 1) != 0);
            site = 0x20633C4;
            // A popped return address equal to the entry LR (Thumb bit ignored) skips straight to
            // the CPSR update; any other value is handled as a jump.
            returnDispatch:
            if ((val & ~1u) != commonCallSig)
            {
                // A return address that lands on a label inside this routine continues there, with
                // bit 0 ignored.
                switch (val & ~1u)
                {
                    case 0x20632C2:
                        goto l_0x20632c2;
                    case 0x20632D0:
                        goto l_0x20632d0;
                    case 0x20632D2:
                        goto l_0x20632d2;
                    case 0x20632E0:
                        goto l_0x20632e0;
                    case 0x20632EC:
                        goto l_0x20632ec;
                    case 0x20632F8:
                        goto l_0x20632f8;
                    case 0x20632FC:
                        goto l_0x20632fc;
                    case 0x206331C:
                        goto l_0x206331c;
                    case 0x206332C:
                        goto l_0x206332c;
                    case 0x206332E:
                        goto l_0x206332e;
                    case 0x2063346:
                        goto l_0x2063346;
                    case 0x206336A:
                        goto l_0x206336a;
                    case 0x2063386:
                        goto l_0x2063386;
                    case 0x2063388:
                        goto l_0x2063388;
                    case 0x2063392:
                        goto l_0x2063392;
                    case 0x20633AA:
                        goto l_0x20633aa;
                    case 0x20633AC:
                        goto l_0x20633ac;
                    case 0x20633B8:
                        goto l_0x20633b8;
                    case 0x20633C4:
                        goto l_0x20633c4;
                }
                // Unsigned subtraction makes one range test cover 0x20632B2 up to, but not
                // including, 0x20633DC (0x20632B2 + 0x12A); lower addresses wrap to large values
                // and fail. An address in this range without a label throws JumpError with the
                // exit site and target.
                if ((val & ~1u) - 0x20632B2u < 0x12Au)
                {
                    throw Recomp.JumpError("FUN_020632B0", site, val);
                }
                // For targets outside the routine, LR is kept in ret before IndirectJump runs the
                // target, and TailJump then receives it together with the entry return address.
                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, val);
                Recomp.TailJump(ctx, ret, commonCallSig);
            }
            // CPSR bit 5 (T) is set or cleared from bit 0 of the return address on the way out.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((val & 1) << 5), 255);
        }
    }
}
