/*
 * Runs one Thumb routine against the register context ctx. It saves R4–R7 and LR and reserves a
 * 100-byte stack frame. It then calls a fixed series of helpers with constant and table-derived
 * arguments, loops five times over 20-byte slots, and restores the registers before returning
 * through the popped address. R7 keeps the incoming R0 for the whole routine, and R5 keeps the
 * value returned by FUN_0207B34C or FUN_0205AA14. The frame at R13 holds saved words at offsets 0,
 * 4, 8, 12 and 16 and buffers starting at 20, 26 and 46. Every call is bracketed by
 * PushActiveCall/PopActiveCall and followed by an unwinding check, and the resume block at entry
 * can jump straight to any of those call sites or to an internal branch target.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes every argument and returns every result through ctx registers and memory. The
        /// routine starts at 34414304 (0x020D1EE0).
        /// </summary>
        public static void FUN_020D1EE0(RecompContext ctx)
        {
            Recomp.NoteEntry(34414304u);
            // Holds LR with the Thumb bit cleared. The epilogue compares the popped return address
            // against it to choose between a plain return and a redirected jump.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // Each TakePendingResume tests one address, and its label is that address in hex; for
            // example, 34414314 is 0x020D1EEA. Most of these addresses follow a call. 34414398,
            // 34414402, 34414456, 34414464, 34414618 and 34414628 are branch targets inside the
            // routine.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34414314u))
                {
                    goto Addr_020D1EEA;
                }
                if (Recomp.TakePendingResume(34414322u))
                {
                    goto Addr_020D1EF2;
                }
                if (Recomp.TakePendingResume(34414330u))
                {
                    goto Addr_020D1EFA;
                }
                if (Recomp.TakePendingResume(34414336u))
                {
                    goto Addr_020D1F00;
                }
                if (Recomp.TakePendingResume(34414346u))
                {
                    goto Addr_020D1F0A;
                }
                if (Recomp.TakePendingResume(34414366u))
                {
                    goto Addr_020D1F1E;
                }
                if (Recomp.TakePendingResume(34414382u))
                {
                    goto Addr_020D1F2E;
                }
                if (Recomp.TakePendingResume(34414396u))
                {
                    goto Addr_020D1F3C;
                }
                if (Recomp.TakePendingResume(34414398u))
                {
                    goto Addr_020D1F3E;
                }
                if (Recomp.TakePendingResume(34414402u))
                {
                    goto Addr_020D1F42;
                }
                if (Recomp.TakePendingResume(34414442u))
                {
                    goto Addr_020D1F6A;
                }
                if (Recomp.TakePendingResume(34414456u))
                {
                    goto Addr_020D1F78;
                }
                if (Recomp.TakePendingResume(34414464u))
                {
                    goto Addr_020D1F80;
                }
                if (Recomp.TakePendingResume(34414468u))
                {
                    goto Addr_020D1F84;
                }
                if (Recomp.TakePendingResume(34414486u))
                {
                    goto Addr_020D1F96;
                }
                if (Recomp.TakePendingResume(34414494u))
                {
                    goto Addr_020D1F9E;
                }
                if (Recomp.TakePendingResume(34414504u))
                {
                    goto Addr_020D1FA8;
                }
                if (Recomp.TakePendingResume(34414522u))
                {
                    goto Addr_020D1FBA;
                }
                if (Recomp.TakePendingResume(34414546u))
                {
                    goto Addr_020D1FD2;
                }
                if (Recomp.TakePendingResume(34414556u))
                {
                    goto Addr_020D1FDC;
                }
                if (Recomp.TakePendingResume(34414568u))
                {
                    goto Addr_020D1FE8;
                }
                if (Recomp.TakePendingResume(34414576u))
                {
                    goto Addr_020D1FF0;
                }
                if (Recomp.TakePendingResume(34414594u))
                {
                    goto Addr_020D2002;
                }
                if (Recomp.TakePendingResume(34414604u))
                {
                    goto Addr_020D200C;
                }
                if (Recomp.TakePendingResume(34414616u))
                {
                    goto Addr_020D2018;
                }
                if (Recomp.TakePendingResume(34414618u))
                {
                    goto Addr_020D201A;
                }
                if (Recomp.TakePendingResume(34414628u))
                {
                    goto Addr_020D2024;
                }
                if (Recomp.TakePendingResume(34414634u))
                {
                    goto Addr_020D202A;
                }
                if (Recomp.TakePendingResume(34414640u))
                {
                    goto Addr_020D2030;
                }
                if (Recomp.TakePendingResume(34414646u))
                {
                    goto Addr_020D2036;
                }
                if (Recomp.TakePendingResume(34414652u))
                {
                    goto Addr_020D203C;
                }
                if (Recomp.TakePendingResume(34414660u))
                {
                    goto Addr_020D2044;
                }
            }
            // Charges the entry block's five fetches and records the block. Pending events are
            // serviced before any state changes once the cycle counter reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34414304u, 5, thumb: true);
            Recomp.NoteBlock(ctx, 34414304u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34414304u);
            }
            // Pushes R4, R5, R6, R7 and LR, with the lowest register at the lowest address. The
            // pop at the end reads them back in the same layout, so the two orders must stay
            // matched.
            uint oldSp = ctx.R13;
            uint pushBase = oldSp - 20;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4, ctx.R5);
            Memory.Write32(pushBase + 8, ctx.R6);
            Memory.Write32(pushBase + 12, ctx.R7);
            Memory.Write32(pushBase + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 5, true);
            ctx.R13 = oldSp - 20;
            // Reserves the 100-byte local frame. The epilogue adds back exactly 100, and the push
            // then sits directly above this frame.
            ctx.R13 -= 100u;
            // Copies the argument into R7 with an add of zero. C and V always come out false
            // because adding zero can neither carry nor overflow, while N and Z follow the
            // argument.
            uint arg0 = ctx.R0;
            uint argZero = 0u;
            uint arg0Copy = arg0 + argZero;
            ctx.N = (int)arg0Copy < 0;
            ctx.Z = arg0Copy == 0;
            ctx.C = arg0Copy < arg0;
            ctx.V = (int)((arg0 ^ arg0Copy) & (argZero ^ arg0Copy)) < 0;
            ctx.R7 = arg0Copy;
            Scheduler.Cycles += CPUTiming.JumpCycles(34393364u, thumb: true);
            // Sets the return address to the call site plus 1, with bit 0 marking Thumb.
            // PushActiveCall records the site, so an unwind can find it.
            ctx.R14 = 34414315u;
            Recomp.PushActiveCall(34414314u);
            Funcs.FUN_020CCD14(ctx);
            Recomp.PopActiveCall();
            // When unwinding is under way and cannot resume at this site, the method returns at
            // once and leaves ctx as it is. When TryResumeAt succeeds, execution falls through to
            // the next label, as after a normal return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414314u))
            {
                return;
            }
        Addr_020D1EEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414304u, 4, thumb: true);
            // Saves the R0 result of FUN_020CCD14 at sp+12. It is read back near the end to choose
            // between calling FUN_020CCD44 and calling FUN_020CCCA0.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            uint modeArg = 2u;
            ctx.N = (int)modeArg < 0;
            ctx.Z = modeArg == 0;
            // FUN_0205E780 is called with 2 here and with 1 just before the epilogue.
            ctx.R0 = modeArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376u, thumb: true);
            ctx.R14 = 34414323u;
            Recomp.PushActiveCall(34414322u);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414322u))
            {
                return;
            }
        Addr_020D1EF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414304u, 4, thumb: true);
            ctx.R0 = 0u;
            uint zeroR6 = 0u;
            ctx.N = (int)zeroR6 < 0;
            ctx.Z = zeroR6 == 0;
            // R6 starts at 0 and is passed as R3 to FUN_0205AA14. R6 is reset to 0 anyway before
            // the loop.
            ctx.R6 = zeroR6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33924804u, thumb: true);
            ctx.R14 = 34414331u;
            Recomp.PushActiveCall(34414330u);
            Funcs.FUN_0205A6C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414330u))
            {
                return;
            }
        Addr_020D1EFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414304u, 3, thumb: true);
            uint enableArg = 1u;
            ctx.N = (int)enableArg < 0;
            ctx.Z = enableArg == 0;
            // FUN_02026FC8 is called with 1 here and with 0 near the end.
            ctx.R0 = enableArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714120u, thumb: true);
            ctx.R14 = 34414337u;
            Recomp.PushActiveCall(34414336u);
            Funcs.FUN_02026FC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414336u))
            {
                return;
            }
        Addr_020D1F00:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414336u, 5, thumb: true);
            // The word at 34414664 is charged as a load, but its value is used as the constant
            // placed in R0. The same constant is passed again at the second FUN_0202988C call.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414664u);
            ctx.R0 = 34680614u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414668u);
            ctx.R1 = 1918u;
            uint flagArg = 1u;
            ctx.N = (int)flagArg < 0;
            ctx.Z = flagArg == 0;
            ctx.R2 = flagArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724556u, thumb: true);
            ctx.R14 = 34414347u;
            Recomp.PushActiveCall(34414346u);
            Funcs.FUN_0202988C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414346u))
            {
                return;
            }
        Addr_020D1F0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414336u, 10, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414672u);
            ctx.R0 = 598u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414676u);
            ctx.R1 = 35265420u;
            // Indexes a table at 35265420 whose entries are 598 bytes. For example, R7=2 gives an
            // offset of 1196 and R4 = 35266616. The offset is kept at sp+0, so the entry can be
            // rebuilt later after R4 has moved on. The multiply wraps as 32-bit uint.
            uint tableOffset = ctx.R7 * ctx.R0;
            ctx.R0 = tableOffset;
            ctx.R4 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13 + 44;
            // Calls FUN_0205B030 with R0 = sp+46 (sp+44 plus 2) and R1 = the halfword at entry+20.
            // The loop later reads six-byte records from this sp+46 buffer.
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            uint bufBase = ctx.R0;
            uint bufOffset = 2u;
            uint bufPtr = bufBase + bufOffset;
            ctx.N = (int)bufPtr < 0;
            ctx.Z = bufPtr == 0;
            ctx.C = bufPtr < bufBase;
            ctx.V = (int)((bufBase ^ bufPtr) & (bufOffset ^ bufPtr)) < 0;
            ctx.R0 = bufPtr;
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216u, thumb: true);
            ctx.R14 = 34414367u;
            Recomp.PushActiveCall(34414366u);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414366u))
            {
                return;
            }
        Addr_020D1F1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414336u, 1, thumb: true) + CPUTiming.FetchCycles(34414368u, 7, thumb: true);
            // R0 becomes sp+78, so the byte read at R0+14 is sp+92. That byte is kept at sp+16 and
            // later becomes R1 of FUN_02041AA0.
            ctx.R0 = ctx.R13 + 76;
            uint recBase = ctx.R0;
            uint recOffset = 2u;
            uint recPtr = recBase + recOffset;
            ctx.C = recPtr < recBase;
            ctx.V = (int)((recBase ^ recPtr) & (recOffset ^ recPtr)) < 0;
            ctx.R0 = recPtr;
            ctx.R0 = Memory.Read8(ctx.R0 + 14);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            uint zeroArg = 0u;
            ctx.N = (int)zeroArg < 0;
            ctx.Z = zeroArg == 0;
            ctx.R0 = zeroArg;
            // Calls FUN_0207B34C with R0 = 0 and R1 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(34059084u, thumb: true);
            ctx.R14 = 34414383u;
            Recomp.PushActiveCall(34414382u);
            Funcs.FUN_0207B34C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414382u))
            {
                return;
            }
        Addr_020D1F2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414368u, 2, thumb: true);
            // A zero result skips FUN_0205AA14 and leaves R5 = 0, and every later call that takes
            // R5 receives that 0. A nonzero result is passed on, and R5 is then replaced by what
            // FUN_0205AA14 returns.
            uint allocResult = ctx.R0;
            ctx.Z = allocResult == 0;
            ctx.R5 = allocResult;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34414398u, thumb: true);
                goto Addr_020D1F3E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414368u, 5, thumb: true);
            // Sets up FUN_0205AA14's arguments: R0 is the prior result, R1 is the same entry+20
            // halfword as before, R2 is the byte at entry+27, and R3 is R6 (0).
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            ctx.R2 = Memory.Read8(ctx.R4 + 27);
            uint indexSrc = ctx.R6;
            uint indexZero = 0u;
            uint indexCopy = indexSrc + indexZero;
            ctx.N = (int)indexCopy < 0;
            ctx.Z = indexCopy == 0;
            ctx.C = indexCopy < indexSrc;
            ctx.V = (int)((indexSrc ^ indexCopy) & (indexZero ^ indexCopy)) < 0;
            ctx.R3 = indexCopy;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925652u, thumb: true);
            ctx.R14 = 34414397u;
            Recomp.PushActiveCall(34414396u);
            Funcs.FUN_0205AA14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414396u))
            {
                return;
            }
        Addr_020D1F3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414368u, 1, thumb: true);
            ctx.R5 = ctx.R0;
        Addr_020D1F3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414368u, 1, thumb: true) + CPUTiming.FetchCycles(34414400u, 1, thumb: true);
            // Makes R6 the loop index, running from 0 to 4. R4 moves 100 bytes into the entry, so
            // slot i starts at entry+100+20*i.
            ctx.R6 = 0u;
            ctx.R4 = ctx.R4 + 100;
        Addr_020D1F42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414400u, 15, thumb: true) + CPUTiming.FetchCycles(34414432u, 1, thumb: true);
            Recomp.NoteBlock(ctx, 34414402u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34414402u);
            }
            // Reads the halfword at sp+46 + 6*i + 4 and parks it at sp+8. For example, i=3 reads
            // sp+68.
            ctx.R0 = 6u;
            ctx.R1 = ctx.R6;
            uint entryOffset = ctx.R0 * ctx.R1;
            ctx.R1 = entryOffset;
            ctx.R0 = ctx.R13 + 44;
            ctx.R0 = ctx.R0 + 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0 + 4);
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = 20u;
            // Computes the slot pointer R4 + 20*i, saves it at sp+4, and loads the slot's first
            // halfword. For example, R7=2 and i=3 give 35266716 + 60 = 35266776.
            uint slotOffset = ctx.R0 * ctx.R1;
            ctx.R1 = slotOffset;
            ctx.R0 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R1);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint slotValue = ctx.R1;
            // A zero first halfword takes the short path, which passes R2 = R3 = 0 to
            // FUN_0205B0F8. Otherwise FUN_0205B094 is called on sp+26 first, and R2 and R3 come
            // from bytes.
            ctx.Z = slotValue == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34414456u, thumb: true);
                goto Addr_020D1F78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414432u, 4, thumb: true);
            ctx.R0 = ctx.R13 + 24;
            uint tmpBase = ctx.R0;
            uint tmpOffset = 2u;
            uint tmpPtr = tmpBase + tmpOffset;
            ctx.N = (int)tmpPtr < 0;
            ctx.Z = tmpPtr == 0;
            ctx.C = tmpPtr < tmpBase;
            ctx.V = (int)((tmpBase ^ tmpPtr) & (tmpOffset ^ tmpPtr)) < 0;
            ctx.R0 = tmpPtr;
            Scheduler.Cycles += CPUTiming.JumpCycles(33927316u, thumb: true);
            ctx.R14 = 34414443u;
            Recomp.PushActiveCall(34414442u);
            Funcs.FUN_0205B094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414442u))
            {
                return;
            }
        Addr_020D1F6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414432u, 7, thumb: true);
            // Fills the non-zero path's arguments: R0 = R5, R1 = the sp+8 halfword, R2 = the byte
            // at sp+41 (sp+20+21), and R3 = the byte at slot+7.
            ctx.R3 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = ctx.R13 + 20;
            uint objSrc = ctx.R5;
            uint objZero = 0u;
            uint objCopy = objSrc + objZero;
            ctx.N = (int)objCopy < 0;
            ctx.Z = objCopy == 0;
            ctx.C = objCopy < objSrc;
            ctx.V = (int)((objSrc ^ objCopy) & (objZero ^ objCopy)) < 0;
            ctx.R0 = objCopy;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Memory.Read8(ctx.R2 + 21);
            ctx.R3 = Memory.Read8(ctx.R3 + 7);
            Scheduler.Cycles += CPUTiming.JumpCycles(34414464u, thumb: true);
            goto Addr_020D1F80;
        // Short path for an empty slot. Like the other path, it ends at the shared FUN_0205B0F8
        // call.
        Addr_020D1F78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414432u, 4, thumb: true);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            uint objSrc2 = ctx.R5;
            uint objZero2 = 0u;
            uint objCopy2 = objSrc2 + objZero2;
            ctx.C = objCopy2 < objSrc2;
            ctx.V = (int)((objSrc2 ^ objCopy2) & (objZero2 ^ objCopy2)) < 0;
            ctx.R0 = objCopy2;
            ctx.R2 = 0u;
            uint zeroR3 = 0u;
            ctx.N = (int)zeroR3 < 0;
            ctx.Z = zeroR3 == 0;
            ctx.R3 = zeroR3;
        Addr_020D1F80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414464u, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33927416u, thumb: true);
            ctx.R14 = 34414469u;
            Recomp.PushActiveCall(34414468u);
            Funcs.FUN_0205B0F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414468u))
            {
                return;
            }
        Addr_020D1F84:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414464u, 3, thumb: true);
            // Increments R6 and compares it with 5. N != V is the signed less-than test, so the
            // loop repeats while R6 < 5. For R6 = 5 the difference is 0, N and V are both false,
            // and the loop exits.
            ctx.R6 = ctx.R6 + 1;
            uint counter = ctx.R6;
            uint limit = 5u;
            uint counterDiff = counter - limit;
            ctx.N = (int)counterDiff < 0;
            ctx.V = (int)((counter ^ limit) & (counter ^ counterDiff)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34414402u, thumb: true);
                goto Addr_020D1F42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414464u, 6, thumb: true);
            // Calls FUN_020339F4(R5+32, 0). R4 is cleared here and, being callee-saved, is still 0
            // when it becomes R1 of FUN_020CCCA0 at Addr_020D201A.
            ctx.R0 = ctx.R5;
            uint objBase = ctx.R0;
            uint fieldOffset = 32u;
            uint fieldPtr = objBase + fieldOffset;
            ctx.C = fieldPtr < objBase;
            ctx.V = (int)((objBase ^ fieldPtr) & (fieldOffset ^ fieldPtr)) < 0;
            ctx.R0 = fieldPtr;
            ctx.R1 = 0u;
            uint zeroR4 = 0u;
            ctx.N = (int)zeroR4 < 0;
            ctx.Z = zeroR4 == 0;
            ctx.R4 = zeroR4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33765876u, thumb: true);
            ctx.R14 = 34414487u;
            Recomp.PushActiveCall(34414486u);
            Funcs.FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414486u))
            {
                return;
            }
        Addr_020D1F96:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414464u, 4, thumb: true);
            // Calls FUN_0205A93C with R0 = R5 and R1 = 0.
            uint objSrc3 = ctx.R5;
            uint objZero3 = 0u;
            uint objCopy3 = objSrc3 + objZero3;
            ctx.C = objCopy3 < objSrc3;
            ctx.V = (int)((objSrc3 ^ objCopy3) & (objZero3 ^ objCopy3)) < 0;
            ctx.R0 = objCopy3;
            uint zeroR1 = 0u;
            ctx.N = (int)zeroR1 < 0;
            ctx.Z = zeroR1 == 0;
            ctx.R1 = zeroR1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925436u, thumb: true);
            ctx.R14 = 34414495u;
            Recomp.PushActiveCall(34414494u);
            Funcs.FUN_0205A93C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414494u))
            {
                return;
            }
        Addr_020D1F9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414464u, 1, thumb: true) + CPUTiming.FetchCycles(34414496u, 4, thumb: true);
            // R6 becomes the sp+20 buffer address, which is passed first to FUN_0205A8EC and then
            // to FUN_0205A93C.
            ctx.R6 = ctx.R13 + 20;
            ctx.R0 = ctx.R5;
            uint bufSrc = ctx.R6;
            uint bufZero = 0u;
            uint bufCopy = bufSrc + bufZero;
            ctx.N = (int)bufCopy < 0;
            ctx.Z = bufCopy == 0;
            ctx.C = bufCopy < bufSrc;
            ctx.V = (int)((bufSrc ^ bufCopy) & (bufZero ^ bufCopy)) < 0;
            ctx.R1 = bufCopy;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925356u, thumb: true);
            ctx.R14 = 34414505u;
            Recomp.PushActiveCall(34414504u);
            Funcs.FUN_0205A8EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414504u))
            {
                return;
            }
        Addr_020D1FA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414496u, 9, thumb: true);
            // Keeps only the low 12 bits (4095) of the halfword at sp+24 and writes it back before
            // the buffer goes to FUN_0205A93C. For example, 0xA123 becomes 0x0123.
            ctx.R1 = ctx.R13 + 20;
            ctx.R2 = Loads.Halfword(ctx.R1 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414680u);
            ctx.R0 = 4095u;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            uint bufSrc2 = ctx.R6;
            uint bufZero2 = 0u;
            uint bufCopy2 = bufSrc2 + bufZero2;
            ctx.N = (int)bufCopy2 < 0;
            ctx.Z = bufCopy2 == 0;
            ctx.C = bufCopy2 < bufSrc2;
            ctx.V = (int)((bufSrc2 ^ bufCopy2) & (bufZero2 ^ bufCopy2)) < 0;
            ctx.R1 = bufCopy2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925436u, thumb: true);
            ctx.R14 = 34414523u;
            Recomp.PushActiveCall(34414522u);
            Funcs.FUN_0205A93C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414522u))
            {
                return;
            }
        Addr_020D1FBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414496u, 3, thumb: true) + CPUTiming.FetchCycles(34414528u, 9, thumb: true);
            // Reads the halfword at R5+24, clears bits 1 and 2 (the mask ~6), then sets bit 1. For
            // example, 0x00FF gives 0x00F9 and then 0x00FB. Only 16 bits are stored, so the sign
            // extension from the read has no effect.
            ctx.R0 = 24u;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = 6u;
            // R6 = 1 is callee-saved and is later passed as R2 of FUN_020CCCA0 at Addr_020D201A.
            ctx.R6 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 2u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R5 + 24, (ushort)ctx.R0);
            uint objSrc4 = ctx.R5;
            uint objZero4 = 0u;
            uint objCopy4 = objSrc4 + objZero4;
            ctx.C = objCopy4 < objSrc4;
            ctx.V = (int)((objSrc4 ^ objCopy4) & (objZero4 ^ objCopy4)) < 0;
            ctx.R0 = objCopy4;
            uint oneR1 = 1u;
            ctx.N = (int)oneR1 < 0;
            ctx.Z = oneR1 == 0;
            ctx.R1 = oneR1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33927800u, thumb: true);
            ctx.R14 = 34414547u;
            Recomp.PushActiveCall(34414546u);
            Funcs.FUN_0205B278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414546u))
            {
                return;
            }
        Addr_020D1FD2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414528u, 5, thumb: true);
            // This is the second FUN_0202988C call with the same R0 constant; here R1 is 1948 and
            // R2 is 0, against 1918 and 1 before.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414664u);
            ctx.R0 = 34680614u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414684u);
            ctx.R1 = 1948u;
            uint zeroR2 = 0u;
            ctx.N = (int)zeroR2 < 0;
            ctx.Z = zeroR2 == 0;
            ctx.R2 = zeroR2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33724556u, thumb: true);
            ctx.R14 = 34414557u;
            Recomp.PushActiveCall(34414556u);
            Funcs.FUN_0202988C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414556u))
            {
                return;
            }
        Addr_020D1FDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414528u, 2, thumb: true) + CPUTiming.FetchCycles(34414560u, 4, thumb: true);
            // Calls FUN_020CCCA0 with R0 = 1, R1 = 0, R2 = 1 and R3 = 16.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            ctx.R2 = 1u;
            uint sizeArg = 16u;
            ctx.N = (int)sizeArg < 0;
            ctx.Z = sizeArg == 0;
            ctx.R3 = sizeArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(34393248u, thumb: true);
            ctx.R14 = 34414569u;
            Recomp.PushActiveCall(34414568u);
            Funcs.FUN_020CCCA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414568u))
            {
                return;
            }
        Addr_020D1FE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414560u, 4, thumb: true);
            // Calls FUN_02024730 with R0 = 12 and R1 = 1.
            ctx.R0 = 12u;
            uint oneArg = 1u;
            ctx.N = (int)oneArg < 0;
            ctx.Z = oneArg == 0;
            ctx.R1 = oneArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703728u, thumb: true);
            ctx.R14 = 34414577u;
            Recomp.PushActiveCall(34414576u);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414576u))
            {
                return;
            }
        Addr_020D1FF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414560u, 8, thumb: true) + CPUTiming.FetchCycles(34414592u, 1, thumb: true);
            // R0 becomes R7+1 sign-extended from 16 bits by shifting left 16 and then
            // arithmetic-shifting right 16. For example, R7=2 gives 3, and R7=0x7FFF gives
            // 0xFFFF8000.
            ctx.R0 = ctx.R7 + 1;
            ctx.R0 = ctx.R0 << 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34414676u);
            ctx.R3 = 35265420u;
            // R2 rebuilds the entry pointer from the table base and the offset saved at sp+0,
            // because R4 no longer holds it. R1 is the byte saved at sp+16.
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint tableBase = ctx.R3;
            uint entryOffset2 = ctx.R2;
            uint entryPtr = tableBase + entryOffset2;
            ctx.N = (int)entryPtr < 0;
            ctx.Z = entryPtr == 0;
            ctx.C = entryPtr < tableBase;
            ctx.V = (int)((tableBase ^ entryPtr) & (entryOffset2 ^ entryPtr)) < 0;
            ctx.R2 = entryPtr;
            Scheduler.Cycles += CPUTiming.JumpCycles(33823392u, thumb: true);
            ctx.R14 = 34414595u;
            Recomp.PushActiveCall(34414594u);
            Funcs.FUN_02041AA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414594u))
            {
                return;
            }
        Addr_020D2002:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414592u, 5, thumb: true);
            // Calls FUN_02024700 with R0 = 8, R1 = 3 and R2 = 0.
            ctx.R0 = 8u;
            ctx.R1 = 3u;
            uint modeZero = 0u;
            ctx.N = (int)modeZero < 0;
            ctx.Z = modeZero == 0;
            ctx.R2 = modeZero;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, thumb: true);
            ctx.R14 = 34414605u;
            Recomp.PushActiveCall(34414604u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414604u))
            {
                return;
            }
        Addr_020D200C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414592u, 3, thumb: true);
            // Compares the sp+12 result with zero. N == V means signed >= 0, which takes the
            // FUN_020CCCA0 path. A negative result calls FUN_020CCD44(120) instead and skips
            // FUN_020CCCA0.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint savedResult = ctx.R0;
            uint cmpZero = 0u;
            uint cmpDiff = savedResult - cmpZero;
            ctx.N = (int)cmpDiff < 0;
            ctx.C = savedResult >= cmpZero;
            ctx.V = (int)((savedResult ^ cmpZero) & (savedResult ^ cmpDiff)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34414618u, thumb: true);
                goto Addr_020D201A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34414592u, 3, thumb: true);
            uint delayArg = 120u;
            ctx.N = (int)delayArg < 0;
            ctx.Z = delayArg == 0;
            ctx.R0 = delayArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(34393412u, thumb: true);
            ctx.R14 = 34414617u;
            Recomp.PushActiveCall(34414616u);
            Funcs.FUN_020CCD44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414616u))
            {
                return;
            }
        Addr_020D2018:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414592u, 1, thumb: true);
            // The negative-result path rejoins the common tail at Addr_020D2024.
            Scheduler.Cycles += CPUTiming.JumpCycles(34414628u, thumb: true);
            goto Addr_020D2024;
        Addr_020D201A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414592u, 3, thumb: true) + CPUTiming.FetchCycles(34414624u, 2, thumb: true);
            // R0 still holds the sp+12 value loaded above. R1 is R4 (0) and R2 is R6 (1), both set
            // before the intervening calls and kept there as callee-saved registers.
            ctx.R1 = ctx.R4;
            uint countSrc = ctx.R6;
            uint countZero = 0u;
            uint countCopy = countSrc + countZero;
            ctx.C = countCopy < countSrc;
            ctx.V = (int)((countSrc ^ countCopy) & (countZero ^ countCopy)) < 0;
            ctx.R2 = countCopy;
            uint sizeArg2 = 16u;
            ctx.N = (int)sizeArg2 < 0;
            ctx.Z = sizeArg2 == 0;
            ctx.R3 = sizeArg2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34393248u, thumb: true);
            ctx.R14 = 34414629u;
            Recomp.PushActiveCall(34414628u);
            Funcs.FUN_020CCCA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414628u))
            {
                return;
            }
        Addr_020D2024:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414624u, 3, thumb: true);
            // Passes R5 to FUN_0207B324, including when R5 is 0 because FUN_0207B34C returned
            // zero.
            uint objSrc5 = ctx.R5;
            uint objZero5 = 0u;
            uint objCopy5 = objSrc5 + objZero5;
            ctx.N = (int)objCopy5 < 0;
            ctx.Z = objCopy5 == 0;
            ctx.C = objCopy5 < objSrc5;
            ctx.V = (int)((objSrc5 ^ objCopy5) & (objZero5 ^ objCopy5)) < 0;
            ctx.R0 = objCopy5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34059044u, thumb: true);
            ctx.R14 = 34414635u;
            Recomp.PushActiveCall(34414634u);
            Funcs.FUN_0207B324(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414634u))
            {
                return;
            }
        Addr_020D202A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414624u, 3, thumb: true);
            // Calls FUN_0205A790 with R0 = 0.
            uint zeroArg2 = 0u;
            ctx.N = (int)zeroArg2 < 0;
            ctx.Z = zeroArg2 == 0;
            ctx.R0 = zeroArg2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33925008u, thumb: true);
            ctx.R14 = 34414641u;
            Recomp.PushActiveCall(34414640u);
            Funcs.FUN_0205A790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414640u))
            {
                return;
            }
        Addr_020D2030:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414624u, 3, thumb: true);
            // Calls FUN_02026FC8 with 0, the counterpart of the call with 1 at entry.
            uint disableArg = 0u;
            ctx.N = (int)disableArg < 0;
            ctx.Z = disableArg == 0;
            ctx.R0 = disableArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714120u, thumb: true);
            ctx.R14 = 34414647u;
            Recomp.PushActiveCall(34414646u);
            Funcs.FUN_02026FC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414646u))
            {
                return;
            }
        Addr_020D2036:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414624u, 3, thumb: true);
            uint modeArg2 = 1u;
            ctx.N = (int)modeArg2 < 0;
            ctx.Z = modeArg2 == 0;
            ctx.R0 = modeArg2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33941376u, thumb: true);
            ctx.R14 = 34414653u;
            Recomp.PushActiveCall(34414652u);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414652u))
            {
                return;
            }
        Addr_020D203C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34414624u, 2, thumb: true) + CPUTiming.FetchCycles(34414656u, 2, thumb: true);
            // Calls FUN_0205ED48 with R0 = 1 and R1 = 0.
            ctx.R0 = 1u;
            uint zeroR1b = 0u;
            ctx.N = (int)zeroR1b < 0;
            ctx.Z = zeroR1b == 0;
            ctx.R1 = zeroR1b;
            Scheduler.Cycles += CPUTiming.JumpCycles(33942856u, thumb: true);
            ctx.R14 = 34414661u;
            Recomp.PushActiveCall(34414660u);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34414660u))
            {
                return;
            }
        Addr_020D2044:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34414656u, 2, thumb: true);
            // Drops the 100-byte frame, then pops the five words written by the push. R13 ends 120
            // bytes above its value before this step, which is its value at entry.
            ctx.R13 = ctx.R13 + 100;
            uint frameSp = ctx.R13;
            uint popBase = frameSp;
            ctx.R4 = Memory.Read32(popBase);
            ctx.R5 = Memory.Read32(popBase + 4);
            ctx.R6 = Memory.Read32(popBase + 8);
            ctx.R7 = Memory.Read32(popBase + 12);
            uint popReturn = Memory.Read32(popBase + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = frameSp + 20;
            // Bit 0 of the popped address picks Thumb or ARM timing for the jump cost.
            Scheduler.Cycles += CPUTiming.JumpCycles(popReturn, (popReturn & 1) != 0);
            // A popped address that differs from the entry LR means the saved return slot was
            // redirected.
            if ((popReturn & 0xFFFFFFFEu) != returnTarget)
            {
                // Targets that are labels in this routine are reached by goto, with no further
                // lookup.
                switch (popReturn & 0xFFFFFFFEu)
                {
                    case 34414398u:
                        goto Addr_020D1F3E;
                    case 34414402u:
                        goto Addr_020D1F42;
                    case 34414456u:
                        goto Addr_020D1F78;
                    case 34414464u:
                        goto Addr_020D1F80;
                    case 34414618u:
                        goto Addr_020D201A;
                    case 34414628u:
                        goto Addr_020D2024;
                }
                // The unsigned subtraction wraps addresses below 34414306 to large values, so only
                // [34414306, 34414688) throws. For example, an unlisted 34414400 throws. Addresses
                // outside that range go through IndirectJump and then TailJump.
                if ((popReturn & 0xFFFFFFFEu) - 34414306 < 382)
                {
                    throw Recomp.JumpError("FUN_020D1EE0", 34414662u, popReturn);
                }
                // Captures R14 as it is before IndirectJump runs, so TailJump receives that value
                // together with returnTarget.
                uint savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, popReturn);
                Recomp.TailJump(ctx, savedLr, returnTarget);
            }
            // CPSR bit 5 is the Thumb state bit. It is cleared by the mask and then set from bit 0
            // of the return address, so the caller resumes in the state its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((popReturn & 1) << 5), 255);
        }
    }
}
