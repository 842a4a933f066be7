/*
 * Emulates a run of guest ARM routines, one method each, by working directly on the RecompContext
 * registers and guest memory, adding every instruction's cycle cost to Scheduler.Cycles and
 * servicing events once that count reaches Scheduler.NextEvent. FUN_020DCE0C and FUN_020DCE50 both
 * reach one shared record by following the pointer chain [[[R0+32]+12]+36]. Both fill the words at
 * 0x420, 0x424 and 0x428 of that record; FUN_020DCE0C also writes 0x584, 0x586 and 0x58C, and
 * FUN_020DCED4 follows the same chain to read 0x58C back. Every outgoing call is wrapped in
 * PushActiveCall and PopActiveCall and has a resume address, so an unwinding run can re-enter a
 * method just after that call. The last three methods are leaves that return a constant or
 * nothing.
 */
using System.Runtime.CompilerServices;
using System;
using static LibRecomp.ARM9.Recomp;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020DCE0C(RecompContext ctx)
        {
            NoteEntry(0x20DCE0C);

            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to tell a normal return from a jump elsewhere.
            var saveLR = ctx.R14 & 0xFFFFFFFE;
            // When a pending resume targets the address just after the call, the prologue and the
            // call are skipped; the code after the call then relies on R4, R5, R6 and R7 already
            // holding the values set before it.
            if (!HasPendingResume || !TakePendingResume(0x020DCE30))
            {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCE00, 10, true) + CPUTiming.FetchCycles(0x020DCE20, 8, true);
                    NoteBlock(ctx, 0x020DCE0C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        HandleEvents(ctx, 0x020DCE0C);
                    }
                    // Pushes R3 to R7 and LR as six words, 24 bytes below SP, with R3 at the
                    // lowest address; the epilogue pops them in the same order.
                    uint _vn0 = ctx.R13;
                    uint _vn1 = _vn0 - 24;
                    Memory.Write32(_vn1 + 0, ctx.R3);
                    Memory.Write32(_vn1 + 4, ctx.R4);
                    Memory.Write32(_vn1 + 8, ctx.R5);
                    Memory.Write32(_vn1 + 12, ctx.R6);
                    Memory.Write32(_vn1 + 16, ctx.R7);
                    Memory.Write32(_vn1 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_vn1, 6, true);
                    ctx.R13 = _vn0 - 24;
                    // Three dependent loads build the record base in R5: first [R0+32], then
                    // [that+12], then [that+36].
                    ctx.R0 = Loads.Word(ctx.R0 + 32);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCE48);
                    ctx.R4 = 0x584;
                    ctx.R0 = Loads.Word(ctx.R0 + 12);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCE4C);
                    ctx.R7 = 0x42c;
                    ctx.R5 = Loads.Word(ctx.R0 + 36);
                    // Stores R1-4 and R2-4 as halfwords at base+0x584 and base+0x586; only the low
                    // 16 bits survive, so R1 = 100 stores 96, and R1 = 2 wraps to 0xFFFE.
                    ctx.R0 = ctx.R1 - 4;
                    Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                    ctx.R1 = ctx.R2 - 4;
                    ctx.R0 = ctx.R4 + 2;
                    Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
                    // Sets the call's arguments: R0 = 0, R1 = base+0x42C and R2 = 0x56 << 2 =
                    // 0x158. R6 is cleared so it can be stored after the call.
                    ctx.R2 = 0x56;
                    ctx.R0 = 0;
                    uint _vn2 = ctx.R5;
                    uint _vn3 = ctx.R7;
                    uint _vn4 = _vn2 + _vn3;
                    ctx.V = (int)((_vn2 ^ _vn4) & (_vn3 ^ _vn4)) < 0;
                    ctx.R1 = _vn4;
                    uint _vn5 = ctx.R2 << 2;
                    // Carry for a left shift by 2 is the last bit shifted out, which is bit 30 of
                    // the value before the shift.
                    ctx.C = (ctx.R2 & 0x40000000) != 0;
                    ctx.R2 = _vn5;
                    uint _vn6 = 0;
                    ctx.N = (int)_vn6 < 0;
                    ctx.Z = _vn6 == 0;
                    ctx.R6 = _vn6;
                    Scheduler.Cycles += 2;
                    // Bit 0 of the link value marks a Thumb-state return into this function.
                    ctx.R14 = 0x020DCE31;
                    PushActiveCall(0x020DCE30);
                    Funcs.FUN_01FF97D0(ctx);
                    PopActiveCall();
                    // While unwinding, the method returns at once unless this call site is the
                    // resume target, leaving the stores after the call undone.
                    if (IsUnwinding && !TryResumeAt(0x020DCE30))
                    {
                        return;
                    }
            }

            // R7 still holds 0x42C, so the zero in R6 goes to base+0x424, base+0x420 and
            // base+0x428 in turn.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DCE20, 8, true) + CPUTiming.FetchCycles(0x020DCE40, 4, true);
            ctx.R0 = ctx.R7;
            ctx.R0 = (ctx.R0 - 8);
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            ctx.R0 = ctx.R7;
            ctx.R0 = (ctx.R0 - 12);
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            ctx.R0 = (ctx.R7 - 4);
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R6);
            // R4 becomes 0x584 + 8 = 0x58C, and the word 1 is stored there; FUN_020DCED4 reads
            // this same word back.
            ctx.R0 = 0x1;
            uint _vn19 = ctx.R4;
            uint _vn20 = 0x8;
            uint _vn21 = _vn19 + _vn20;
            ctx.N = (int)_vn21 < 0;
            ctx.Z = _vn21 == 0;
            ctx.C = _vn21 < _vn19;
            ctx.V = (int)((_vn19 ^ _vn21) & (_vn20 ^ _vn21)) < 0;
            ctx.R4 = _vn21;
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
            // Restores R3 to R7 from the frame pushed at entry and takes the saved LR as the
            // return target.
            uint _vn22 = ctx.R13;
            uint _vn23 = _vn22;
            ctx.R3 = Memory.Read32(_vn23 + 0);
            ctx.R4 = Memory.Read32(_vn23 + 4);
            ctx.R5 = Memory.Read32(_vn23 + 8);
            ctx.R6 = Memory.Read32(_vn23 + 12);
            ctx.R7 = Memory.Read32(_vn23 + 16);
            uint _vn24 = Memory.Read32(_vn23 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_vn23, 6, false);
            ctx.R13 = _vn22 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_vn24, (_vn24 & 1) != 0);
            // A popped address that differs from the entry LR is treated as a jump. Because the
            // subtraction is unsigned, only targets from 0x20DCE0E up to 65 bytes beyond it count
            // as inside this method and throw; 0x20DCE20 gives 18 and throws, while any address
            // below the start wraps to a large value and goes to IndirectJump.
            if ((_vn24 & 0xFFFFFFFE) != saveLR)
            {
                if ((_vn24 & 0xFFFFFFFE) - 0x20DCE0E < 66) throw JumpError("FUN_020DCE0C", 0x20DCE46, _vn24);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, _vn24);
                TailJump(ctx, returnAddress, saveLR);
            }
            // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address and leaves all other
            // bits unchanged.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_vn24 & 0x1) << 5), 255);
        }

        public static void FUN_020DCE50(RecompContext ctx)
        {
            NoteEntry(0x20DCE50);

            var saveLR = ctx.R14 & 0xFFFFFFFE;
            // Each resume address is the instruction after one of the calls, plus 0x020DCEAA, so
            // an unwinding run can continue at any of those points.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020DCE68))
                {
                    goto L_0x020DCE68;
                }
                if (TakePendingResume(0x020DCE78))
                {
                    goto L_0x020DCE78;
                }
                if (TakePendingResume(0x020DCE98))
                {
                    goto L_0x020DCE98;
                }
                if (TakePendingResume(0x020DCEA4))
                {
                    goto L_0x020DCEA4;
                }
                if (TakePendingResume(0x020DCEAA))
                {
                    goto L_0x020DCEAA;
                }
                if (TakePendingResume(0x020DCEB4))
                {
                    goto L_0x020DCEB4;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCE40, 8, true) + CPUTiming.FetchCycles(0x020DCE60, 4, true);
            NoteBlock(ctx, 0x020DCE50);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020DCE50);
            }
            // Pushes R3 to R7 and LR, then reserves 8 more bytes for two local words: [SP] keeps
            // the incoming R3, and [SP+4] later keeps a size value.
            uint _vn25 = ctx.R13;
            uint _vn26 = _vn25 - 24;
            Memory.Write32(_vn26 + 0, ctx.R3);
            Memory.Write32(_vn26 + 4, ctx.R4);
            Memory.Write32(_vn26 + 8, ctx.R5);
            Memory.Write32(_vn26 + 12, ctx.R6);
            Memory.Write32(_vn26 + 16, ctx.R7);
            Memory.Write32(_vn26 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_vn26, 6, true);
            ctx.R13 = _vn25 - 24;
            ctx.R13 = (ctx.R13 - 8);
            // The incoming R0, R1 and R2 are kept in R5, R6 and R7 because they are needed after
            // the calls; R4 receives the record base from the same three-load chain that
            // FUN_020DCE0C uses.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 32);
            ctx.R7 = ctx.R2;
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            ctx.R6 = ctx.R1;
            ctx.R4 = Loads.Word(ctx.R0 + 36);
            Memory.Write32(ctx.R13, ctx.R3);
            // Adding zero copies the base into R0 as the argument for FUN_020DC8B0 and sets the
            // flags from it.
            uint _vn27 = ctx.R4;
            uint _vn28 = 0;
            uint _vn29 = _vn27 + _vn28;
            ctx.N = (int)_vn29 < 0;
            ctx.Z = _vn29 == 0;
            ctx.C = _vn29 < _vn27;
            ctx.V = (int)((_vn27 ^ _vn29) & (_vn28 ^ _vn29)) < 0;
            ctx.R0 = _vn29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020DC8B0, true);
            ctx.R14 = 0x020DCE69;
            PushActiveCall(0x020DCE68);
            Funcs.FUN_020DC8B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DCE68))
            {
                return;
            }
        L_0x020DCE68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCE60, 8, true);
            // Shifting left and then right by 16 keeps only the low halfword: R7 = 0x12345 stores
            // 0x2345 at [R5+4].
            uint _vn30 = ctx.R7;
            uint _vn32 = _vn30 << 16;
            ctx.R0 = _vn32;
            uint _vn33 = ctx.R0;
            uint _vn35 = _vn33 >> 16;
            ctx.R0 = _vn35;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // The original R1 goes to [R5+0] and into R0, and the original R2 goes into R1, as the
            // arguments for FUN_0200D014.
            ctx.R0 = ctx.R6;
            uint _vn36 = ctx.R7;
            uint _vn37 = 0;
            uint _vn38 = _vn36 + _vn37;
            ctx.N = (int)_vn38 < 0;
            ctx.Z = _vn38 == 0;
            ctx.C = _vn38 < _vn36;
            ctx.V = (int)((_vn36 ^ _vn38) & (_vn37 ^ _vn38)) < 0;
            ctx.R1 = _vn38;
            Memory.Write32(ctx.R5, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D014, true);
            ctx.R14 = 0x020DCE79;
            PushActiveCall(0x020DCE78);
            Funcs.FUN_0200D014(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DCE78))
            {
                return;
            }
        L_0x020DCE78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCE60, 4, true) + CPUTiming.FetchCycles(0x020DCE80, 12, true);
            // Only the low 16 bits of FUN_0200D014's result in R0 are kept, at [R5+12].
            Memory.Write16(ctx.R5 + 12, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCECC);
            ctx.R1 = 0x42c;
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            // With SP lowered by 24 + 8, [SP+32] is the first word above the pushed frame: the
            // caller's first stack argument. Its low halfword goes to [R5+24].
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R2 = 0x56;
            uint _vn39 = ctx.R0;
            uint _vn40 = _vn39 << 16;
            ctx.R0 = _vn40;
            uint _vn41 = ctx.R0;
            uint _vn43 = _vn41 >> 16;
            ctx.R0 = _vn43;
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            // These are the same arguments FUN_020DCE0C passes to FUN_01FF97D0: R0 = 0, R1 =
            // base+0x42C and R2 = 0x158. The 0x158 is also saved at [SP+4], and R5 is reset to 0.
            ctx.R2 = ctx.R2 << 2;
            ctx.R0 = 0;
            uint _vn44 = ctx.R4;
            uint _vn45 = ctx.R1;
            uint _vn46 = _vn44 + _vn45;
            ctx.C = _vn46 < _vn44;
            ctx.V = (int)((_vn44 ^ _vn46) & (_vn45 ^ _vn46)) < 0;
            ctx.R1 = _vn46;
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            uint _vn47 = 0;
            ctx.N = (int)_vn47 < 0;
            ctx.Z = _vn47 == 0;
            ctx.R5 = _vn47;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020DCE99;
            PushActiveCall(0x020DCE98);
            Funcs.FUN_01FF97D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DCE98))
            {
                return;
            }
        L_0x020DCE98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCE80, 4, true) + CPUTiming.FetchCycles(0x020DCEA0, 2, true);
            // R1 becomes the saved 0x158 plus 0xA4, which is 0x1FC; the caller's stack argument
            // goes back into R0 before FUN_020187F4.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            uint _vn48 = ctx.R1;
            uint _vn49 = 0xA4;
            uint _vn50 = _vn48 + _vn49;
            ctx.N = (int)_vn50 < 0;
            ctx.Z = _vn50 == 0;
            ctx.C = _vn50 < _vn48;
            ctx.V = (int)((_vn48 ^ _vn50) & (_vn49 ^ _vn50)) < 0;
            ctx.R1 = _vn50;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x020DCEA5;
            PushActiveCall(0x020DCEA4);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DCEA4))
            {
                return;
            }
        L_0x020DCEA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCEA0, 2, true);
            // R5 records whether FUN_020187F4 left R1 non-zero: it stays 0 when R1 is 0 and
            // becomes 1 otherwise.
            uint _vn51 = ctx.R1;
            uint _vn52 = 0;
            uint _vn53 = _vn51 - _vn52;
            ctx.Z = _vn53 == 0;
            ctx.V = (int)((_vn51 ^ _vn52) & (_vn51 ^ _vn53)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DCEAA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCEA0, 1, true);
                ctx.R5 = 1;
            }
        L_0x020DCEAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCEA0, 5, true);
            // 0x7F << 2 is also 0x1FC, so the second FUN_020187F4 call gets the same R0 and R1 as
            // the first.
            ctx.R1 = 0x7f;
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            uint _vn54 = ctx.R1;
            uint _vn55 = _vn54 << 2;
            ctx.N = (int)_vn55 < 0;
            ctx.Z = _vn55 == 0;
            ctx.C = (ctx.R1 & 0x40000000) != 0;
            ctx.R1 = _vn55;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
            ctx.R14 = 0x020DCEB5;
            PushActiveCall(0x020DCEB4);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020DCEB4))
            {
                return;
            }
        L_0x020DCEB4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DCEA0, 6, true) + CPUTiming.FetchCycles(0x020DCEC0, 6, true);
            // The second call's R0 plus the 0-or-1 flag in R5 goes to base+0x424; for example R0 =
            // 5 with R5 = 1 stores 6.
            uint _vn56 = ctx.R0;
            uint _vn57 = ctx.R5;
            uint _vn58 = _vn56 + _vn57;
            ctx.R1 = _vn58;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCED0);
            ctx.R0 = 0x424;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            // The original R2 goes to base+0x420 and the original R1 to base+0x428, which are the
            // words FUN_020DCE0C zeroes, and the saved R3 goes to base+0.
            ctx.R1 = (ctx.R0 - 4);
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R7);
            uint _vn59 = ctx.R0;
            uint _vn60 = 0x4;
            uint _vn61 = _vn59 + _vn60;
            ctx.C = _vn61 < _vn59;
            ctx.V = (int)((_vn59 ^ _vn61) & (_vn60 ^ _vn61)) < 0;
            ctx.R0 = _vn61;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R4, ctx.R0);
            // The method always reaches this point with R0 = 1 as its result.
            uint _vn62 = 0x1;
            ctx.N = (int)_vn62 < 0;
            ctx.Z = _vn62 == 0;
            ctx.R0 = _vn62;
            // Releases the two local words first, so that the pop reads the frame pushed at entry.
            ctx.R13 = (ctx.R13 + 8);
            uint _vn63 = ctx.R13;
            uint _vn64 = _vn63;
            ctx.R3 = Memory.Read32(_vn64 + 0);
            ctx.R4 = Memory.Read32(_vn64 + 4);
            ctx.R5 = Memory.Read32(_vn64 + 8);
            ctx.R6 = Memory.Read32(_vn64 + 12);
            ctx.R7 = Memory.Read32(_vn64 + 16);
            uint _vn65 = Memory.Read32(_vn64 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_vn64, 6, false);
            ctx.R13 = _vn63 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_vn65, (_vn65 & 1) != 0);
            if ((_vn65 & 0xFFFFFFFE) != saveLR)
            {
                // 0x020DCEAA is a label inside this method, so a return aimed there continues at
                // it rather than throwing.
                if ((_vn65 & 0xFFFFFFFE) == 0x020DCEAA)
                {
                    goto L_0x020DCEAA;
                }
                // Any other target from 0x20DCE52 up to 129 bytes beyond it lies inside this
                // method with no label and throws.
                if ((_vn65 & 0xFFFFFFFE) - 0x20DCE52 < 130) throw JumpError("FUN_020DCE50", 0x020DCECA, _vn65);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, _vn65);
                TailJump(ctx, returnAddress, saveLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_vn65 & 0x1) << 5), 255);
        }

        public static void FUN_020DCED4(RecompContext ctx)
        {
            NoteEntry(0x20DCED4);

            var saveLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCEC0, 6, true);
            NoteBlock(ctx, 0x020DCED4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020DCED4);
            }
            // Follows the same pointer chain as FUN_020DCE0C and returns in R0 the word at
            // base+0x58C, which FUN_020DCE0C sets to 1.
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            ctx.R1 = Loads.Word(ctx.R0 + 36);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCEE0);
            ctx.R0 = 0x58c;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            uint _vn66 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_vn66, (_vn66 & 1) != 0);
            if ((_vn66 & 0xFFFFFFFE) != saveLR)
            {
                if ((_vn66 & 0xFFFFFFFE) - 0x20DCED6 < 14) throw JumpError("FUN_020DCED4", 0x020DCEDE, _vn66);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, _vn66);
                TailJump(ctx, returnAddress, saveLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 255);
        }

        public static void FUN_020DCEE4(RecompContext ctx)
        {
            NoteEntry(0x20DCEE4);

            var saveLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCEE0, 2, true);
            NoteBlock(ctx, 0x020DCEE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020DCEE4);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DCEE8);
            // Returns this fixed value in R0 without touching memory.
            ctx.R0 = 0x2113930;
            uint _vn67 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_vn67, (_vn67 & 1) != 0);
            if ((_vn67 & 0xFFFFFFFE) != saveLR)
            {
                if ((_vn67 & 0xFFFFFFFE) - 0x20DCEE6 < 6) throw JumpError("FUN_020DCEE4", 0x020DCEE6, _vn67);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, _vn67);
                TailJump(ctx, returnAddress, saveLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 255);
        }

        public static void FUN_020DCEEC(RecompContext ctx)
        {
            NoteEntry(0x20DCEEC);

            var saveLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCEE0, 1, true);
            NoteBlock(ctx, 0x020DCEEC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020DCEEC);
            }
            // Returns at once, leaving every register and all memory unchanged.
            uint _vn68 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_vn68, (_vn68 & 1) != 0);
            if ((_vn68 & 0xFFFFFFFE) != saveLR)
            {
                var returnAddress = ctx.R14;
                IndirectJump(ctx, _vn68);
                TailJump(ctx, returnAddress, saveLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 255);
        }

        public static void FUN_020DCEF0(RecompContext ctx)
        {
            NoteEntry(0x20DCEF0);

            var saveLR = ctx.R14 & 0xFFFFFFFE;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020DCEE0, 2, true);
            NoteBlock(ctx, 0x020DCEF0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020DCEF0);
            }
            // Returns 1 in R0, with N and Z set from that value.
            uint _vn69 = 0x1;
            ctx.N = (int)_vn69 < 0;
            ctx.Z = _vn69 == 0;
            ctx.R0 = _vn69;
            uint _vn70 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_vn70, (_vn70 & 1) != 0);
            if ((_vn70 & 0xFFFFFFFE) != saveLR)
            {
                if ((_vn70 & 0xFFFFFFFE) - 0x20DCEF2 < 2) throw JumpError("FUN_020DCEF0", 0x020DCEF2, _vn70);
                var returnAddress = ctx.R14;
                IndirectJump(ctx, _vn70);
                TailJump(ctx, returnAddress, saveLR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 0x1) << 5), 255);
        }
    }
}
