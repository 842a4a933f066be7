/*
 * Runs the Thumb routine at guest address 0x0205CA40 against the emulated register context,
 * keeping the guest stack frame, flags and cycle count in step with each instruction group. It
 * walks the zero-terminated word list passed in R0 twice: first to take the signed maximum of
 * FUN_0205C798 results and count the entries, then to hand entry 0 to FUN_0205CC20 and each later
 * entry to FUN_0205CC74. From those totals it adjusts fields of the structure at [0x0219E1EC]+96
 * and the block at 0x0219E240. It then repeats FUN_0205C97C until that returns nonzero, calling
 * FUN_020249A8 between tries and four times after. It finishes with an indirect call through a
 * table and returns frame slot +48 in R0, and after every call an unwind check either resumes at
 * the label that follows or returns.
 */
#nullable enable
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R1 and R2 are saved to frame slots +12 and +16. R2's value also seeds slot +48, which is
        /// passed by address to FUN_0205C97C and loaded into R0 on return.
        /// </summary>
        public static void FUN_0205CA40(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205CA40);
            // Bit 0 of the link register marks a Thumb caller; it is cleared so that the PC popped
            // at the end can be compared with it.
            uint returnAddress = ctx.R14 & ~1u;
            // When an unwind is being resumed, the pending address picks the label to continue at
            // and the prologue is not run again. Each address is either a call's return point (its
            // R14 value with bit 0 cleared) or a branch target inside this routine.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x0205CA5A)) goto L0; if (Recomp.TakePendingResume(0x0205CA74)) goto L1; if (Recomp.TakePendingResume(0x0205CA7A)) goto L2; if (Recomp.TakePendingResume(0x0205CA80)) goto L3; if (Recomp.TakePendingResume(0x0205CA8C)) goto L4; if (Recomp.TakePendingResume(0x0205CA9C)) goto L5; if (Recomp.TakePendingResume(0x0205CAA6)) goto L6; if (Recomp.TakePendingResume(0x0205CAF8)) goto L7; if (Recomp.TakePendingResume(0x0205CAFC)) goto L8; if (Recomp.TakePendingResume(0x0205CB1A)) goto L9; if (Recomp.TakePendingResume(0x0205CB22)) goto L10; if (Recomp.TakePendingResume(0x0205CB24)) goto L11; if (Recomp.TakePendingResume(0x0205CB2C)) goto L12; if (Recomp.TakePendingResume(0x0205CB36)) goto L13; if (Recomp.TakePendingResume(0x0205CB3C)) goto L14; if (Recomp.TakePendingResume(0x0205CB7E)) goto L15; if (Recomp.TakePendingResume(0x0205CB8E)) goto L16; if (Recomp.TakePendingResume(0x0205CBA0)) goto L17; if (Recomp.TakePendingResume(0x0205CBA6)) goto L18; if (Recomp.TakePendingResume(0x0205CBAA)) goto L19; if (Recomp.TakePendingResume(0x0205CBC2)) goto L20; if (Recomp.TakePendingResume(0x0205CBCC)) goto L21; if (Recomp.TakePendingResume(0x0205CBE4)) goto L22; if (Recomp.TakePendingResume(0x0205CBEA)) goto L23; }
            // Charges the fetch cost of the first 13 instructions; later blocks add their own
            // counts as control reaches them.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA40, 13, true);
            Recomp.NoteBlock(ctx, 0x0205CA40);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205CA40);
            uint sp0 = ctx.R13;
            // Emulates a push of R3-R7 and LR: six words are stored below SP, with R3 at the
            // lowest address and LR at the highest. The epilogue reads them back in this same
            // order.
            uint saveBase = sp0 - 24u;
            Memory.Write32(saveBase, ctx.R3);
            Memory.Write32(saveBase + 4, ctx.R4);
            Memory.Write32(saveBase + 8, ctx.R5);
            Memory.Write32(saveBase + 12, ctx.R6);
            Memory.Write32(saveBase + 16, ctx.R7);
            Memory.Write32(saveBase + 20, ctx.R14);
            // The sequential-access discount is subtracted after the stores, as the epilogue does
            // for the matching loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 6, true);
            ctx.R13 = sp0 - 24u;
            // Reserves a 56-byte local frame. Slots +0, +4 and +8 carry stack arguments to
            // callees, and +12 and +16 hold the incoming R1 and R2. Slots +20 and +24 hold two
            // 16-bit signed values seeded with 0xF0 and 0x86, and +28 holds a word loaded from
            // 0x02121CF4+0x1C. Slots +32, +36, +40 and +52 hold loop counters and sums, +44 holds
            // two halfwords, and +48 holds the value returned in R0.
            ctx.R13 = ctx.R13 - 56u;
            // R7 holds the list pointer through both loops and is reused for another value only
            // after the second loop ends.
            ctx.R7 = ctx.R0;
            // Literal-pool read: the constant is stored at 0x0205CBF0, so its load cost is charged
            // even though the value is written directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CBF0);
            ctx.R0 = 0x0219E1ECu;
            Memory.Write32(ctx.R13 + 12, ctx.R1);
            ctx.R4 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CBF4);
            ctx.R0 = 0x02121CF4u;
            Memory.Write32(ctx.R13 + 16, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R0 + 0x1C);
            {
                // R4 becomes the word at 0x0219E1EC plus 96. This structure has its fields +24 to
                // +36 adjusted later and is passed to FUN_0206A638 three times. C is the unsigned
                // carry (r < addL), and V is set when the result's sign differs from the signs of
                // both operands.
                uint addL = ctx.R4, addR = 96u;
                uint r = addL + addR;
                ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < addL;
                ctx.V = (int)((addL ^ r) & (addR ^ r)) < 0;
                ctx.R4 = r;
            }
            // Slot +28 keeps this word for most later callees. R0 still holds it for FUN_0205C144,
            // with the incoming R1 and R2 unchanged.
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C144, true);
            // R14 carries the return address with bit 0 set for Thumb, while the active-call entry
            // and the resume check use the same address with bit 0 clear.
            ctx.R14 = 0x0205CA5Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CA5A);
            Funcs.FUN_0205C144(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind, TryResumeAt decides whether execution continues at
            // L0. Otherwise this routine returns at once without popping its frame, so the unwind
            // carries on to the callers.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CA5A)) return;
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA40, 3, true) + CPUTiming.FetchCycles(0x0205CA60, 10, true);
            // R6 keeps FUN_0205C144's result as a per-entry step: slot +36 gains R6 for each list
            // entry, and several fields are shifted by R6 times the count.
            ctx.R6 = ctx.R0;
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            // R5 will hold the signed maximum of the FUN_0205C798 results. It starts at 0, so
            // negative results never lower it.
            ctx.R5 = 0u;
            Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = 0xF0;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = 0x86;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            Memory.Write32(ctx.R13 + 52, ctx.R5);
            // R0 doubles as the list index entering L4, so the first loop begins by testing entry
            // 0.
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA8C, true);
            goto L4;
        L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA60, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0205CA74);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205CA74);
            // FUN_0205C798 gets slot +28 in R0, and R1 still holds the nonzero list entry that L4
            // just tested.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C798, true);
            ctx.R14 = 0x0205CA7Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CA7A);
            Funcs.FUN_0205C798(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CA7A)) return;
        L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA60, 2, true);
            {
                // Only N and V are computed because the branch tests signed greater-or-equal (N
                // equals V). For example, R5 = 5 and R0 = 9 give r = -4 with N set and V clear, so
                // R5 takes 9.
                uint cmpL = ctx.R5, cmpR = ctx.R0;
                uint r = cmpL - cmpR;
                ctx.N = (int)r < 0;
                ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ r)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA80, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA60, 1, true);
                ctx.R5 = ctx.R0;
            }
        L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA80, 6, true);
            // Each counted entry adds R6 to the sum in slot +36 and increments the count in slot
            // +52; the new count stays in R0 as the next index.
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R0 = ctx.R0 + ctx.R6;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 52, ctx.R0);
        L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA80, 4, true);
            // Index times 4 gives the byte offset, so with a count of 2 the word at R7+8 is
            // tested. A zero word ends the loop, so the terminator is never counted.
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R7 + ctx.R0);
            {
                uint cmpL = ctx.R1, cmpR = 0u;
                uint r = cmpL - cmpR;
                ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = cmpL >= cmpR;
                ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CA74, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA80, 4, true);
            // These copies clear C and V and set N and Z from the last value moved, so the flags
            // match the guest state at the call.
            ctx.R0 = ctx.R4 + 0u;
            ctx.C = false; ctx.V = false;
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0205CA9Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CA9C);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CA9C)) return;
        L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CA80, 2, true) + CPUTiming.FetchCycles(0x0205CAA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CBF8);
            // FUN_01FF9A60 gets 0x020E4750, the structure pointer and 0x30. Its call is charged a
            // flat 2 cycles instead of a JumpCycles lookup.
            ctx.R0 = 0x020E4750u;
            ctx.R1 = ctx.R4 + 0u;
            ctx.C = false; ctx.V = false;
            ctx.R2 = 0x30u;
            ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0205CAA7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CAA6);
            Funcs.FUN_01FF9A60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CAA6)) return;
        L6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CAA0, 13, true) + CPUTiming.FetchCycles(0x0205CAC0, 16, true) + CPUTiming.FetchCycles(0x0205CAE0, 12, true);
            // The structure fields shift by the maximum R5: +24 decreases by it and +32 increases
            // by it.
            ctx.R0 = Loads.Word(ctx.R4 + 24);
            ctx.R0 = ctx.R0 - ctx.R5;
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 32);
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write32(ctx.R4 + 32, ctx.R0);
            // A left shift by 16 followed by an arithmetic right shift sign-extends the low
            // halfword. Slot +20 becomes 0xF0 minus that value, kept as a 16-bit signed number.
            // With R5 = 40 it becomes 200; with R5 = 0x10000 the halfword is 0, so it stays 240.
            ctx.R0 = ctx.R5 << 16;
            ctx.R1 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R2 = Loads.Word(ctx.R4 + 28);
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R1 = ctx.R0;
            // The product of R6 and the count makes field +28 decrease and field +36 increase by
            // the same amount.
            ctx.R1 = ctx.R6 * ctx.R1;
            ctx.R0 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R4 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R2 = Loads.Word(ctx.R4 + 36);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R6 * ctx.R1;
            ctx.R0 = ctx.R2 + ctx.R1;
            Memory.Write32(ctx.R4 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R1 = ctx.R0;
            // Slot +24 becomes 0x86 minus the sign-extended product, again as a 16-bit signed
            // value. With R6 = 16 and three entries it is 134 - 48 = 86.
            ctx.R1 = ctx.R6 * ctx.R1;
            ctx.R0 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            // Slot +32 starts at 1. It is the sixth argument (stack +4) to FUN_0205CC04 and the
            // index where the second loop begins, since entry 0 goes to FUN_0205CC20 instead.
            Memory.Write32(ctx.R13 + 32, ctx.R1);
            ctx.R0 = ctx.R4 + 0u;
            ctx.C = false; ctx.V = false;
            ctx.R1 = 1u;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0205CAF9u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CAF8);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CAF8)) return;
        L7: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CAE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x0205CAFDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CAFC);
            // No arguments are set up; the registers are as FUN_0206A638 left them.
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CAFC)) return;
        L8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CAE0, 2, true) + CPUTiming.FetchCycles(0x0205CB00, 13, true);
            // Stack arguments are set as follows: +0 gets the count zero-extended to 16 bits, +4
            // gets 1 from slot +32, and +8 gets zero. Registers carry slot +28, the adjusted slots
            // +20 and +24, and R5's low halfword.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R3 = ctx.R5 << 16;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            {
                // A logical right shift by 16 leaves R5's low halfword zero-extended, and C takes
                // bit 15, the last bit shifted out.
                uint r = ctx.R3 >> 16; ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = (ctx.R3 & 0x8000u) != 0u; ctx.R3 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC04, true);
            ctx.R14 = 0x0205CB1Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CB1A);
            Funcs.FUN_0205CC04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CB1A)) return;
        L9: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB00, 3, true) + CPUTiming.FetchCycles(0x0205CB20, 1, true);
            // Entry 0 is read without a zero test, so an empty list passes 0 to FUN_0205CC20.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = Loads.Word(ctx.R7 + 0x0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC20, true);
            ctx.R14 = 0x0205CB23u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CB22);
            Funcs.FUN_0205CC20(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CB22)) return;
        L10: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB20, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CB3C, true);
            goto L14;
        L11: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB20, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0205CB24);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205CB24);
            // Every entry from index 1 onward gets two FUN_0205CC74 calls: first with the constant
            // 0x021002C0, then with the entry itself. The entry is reloaded using the byte offset
            // saved in slot +40.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CBFC);
            ctx.R1 = 0x021002C0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC74, true);
            ctx.R14 = 0x0205CB2Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CB2C);
            Funcs.FUN_0205CC74(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CB2C)) return;
        L12: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB20, 5, true);
            ctx.R1 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = Loads.Word(ctx.R7 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC74, true);
            ctx.R14 = 0x0205CB37u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CB36);
            Funcs.FUN_0205CC74(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CB36)) return;
        L13: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB20, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
        L14: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB20, 2, true) + CPUTiming.FetchCycles(0x0205CB40, 4, true);
            // The index in slot +32 is multiplied by 4, and the offset is saved in slot +40 for
            // L12. A zero entry ends the loop.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
            {
                uint cmpL = ctx.R0, cmpR = 0u;
                uint r = cmpL - cmpR;
                ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = cmpL >= cmpR;
                ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CB24, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB40, 12, true) + CPUTiming.FetchCycles(0x0205CB60, 15, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CC00);
            // Fills the block at 0x0219E240: +4 and +8 become zero, +20 gets 0 - 28 = 0xFFFFFFE4
            // (-28), +24 gets 3, and +12 gets slot +20 minus 20.
            ctx.R1 = 0x0219E240u;
            ctx.R0 = 0u;
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            ctx.R2 = 0u;
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            ctx.R2 = ctx.R2 - 28u;
            Memory.Write32(ctx.R1 + 20, ctx.R2);
            ctx.R2 = 3u;
            Memory.Write32(ctx.R1 + 24, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            ctx.R2 = ctx.R2 - 20u;
            Memory.Write32(ctx.R1 + 12, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            // The list is not read after this point, so R7 is reused to hold slot +24 minus 3.
            // Field +16 is then set to R7 plus R6 times slot +48, here and again on each retry at
            // L15.
            ctx.R7 = ctx.R1 - 3u;
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R6 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CC00);
            ctx.R1 = 0x0219E240u;
            ctx.R2 = ctx.R7 + ctx.R2;
            Memory.Write32(ctx.R1 + 16, ctx.R2);
            ctx.R2 = 1u;
            // Block +0 is set to 1 last. It goes back to 0, with +20 set to 1, after FUN_0205C97C
            // succeeds.
            Memory.Write32(ctx.R1 + 0, ctx.R2);
            ctx.R1 = ctx.R13 + 44u;
            // R0 is still 0 from the stores above, so the halfword at slot +46 is 0 and the one at
            // slot +44 is 0x14.
            Memory.Write16(ctx.R1 + 2, (ushort)ctx.R0);
            ctx.R0 = 0x14u;
            Memory.Write16(ctx.R1 + 0, (ushort)ctx.R0);
            // Entering at L16 runs the first FUN_0205C97C attempt before any FUN_020249A8 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CB8E, true);
            goto L16;
        L15: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB60, 1, true) + CPUTiming.FetchCycles(0x0205CB80, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0205CB7E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205CB7E);
            // Retry step: field +16 is recomputed from slot +48, which is passed by address to
            // FUN_0205C97C, so the value read here is whatever the slot held after the last
            // attempt.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R6 * ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CC00);
            ctx.R0 = 0x0219E240u;
            {
                uint addL = ctx.R7, addR = ctx.R1;
                uint r = addL + addR;
                ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < addL;
                ctx.V = (int)((addL ^ r) & (addR ^ r)) < 0;
                ctx.R1 = r;
            }
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x0205CB8Fu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CB8E);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CB8E)) return;
        L16: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CB80, 9, true);
            // FUN_0205C97C gets the addresses of slots +52, +48, +44 and +46 in R0-R3, and the
            // incoming R1 value as its stack argument at +0.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = ctx.R13 + 44u;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = ctx.R13 + 52u;
            ctx.R1 = ctx.R13 + 48u;
            ctx.R2 = ctx.R13 + 44u;
            {
                // R3 becomes slot +44's address plus 2, pointing at the second halfword.
                uint addL = ctx.R3, addR = 2u;
                uint r = addL + addR;
                ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < addL;
                ctx.V = (int)((addL ^ r) & (addR ^ r)) < 0;
                ctx.R3 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C97C, true);
            ctx.R14 = 0x0205CBA1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CBA0);
            Funcs.FUN_0205C97C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CBA0)) return;
        L17: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBA0, 2, true);
            {
                // A zero result sends control back to L15 for another try, so the loop runs until
                // FUN_0205C97C returns nonzero.
                uint cmpL = ctx.R0, cmpR = 0u;
                uint r = cmpL - cmpR;
                ctx.Z = r == 0u; ctx.C = cmpL >= cmpR;
                ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CB7E, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBA0, 1, true);
            // R6 is reused as a countdown, so FUN_020249A8 runs exactly four times: after the
            // decrements to 3, 2 and 1 the code loops back, and at 0 it falls through.
            ctx.R6 = 4u;
            ctx.N = (int)ctx.R6 < 0; ctx.Z = ctx.R6 == 0u;
        L18: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBA0, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0205CBA6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205CBA6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x0205CBABu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CBAA);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CBAA)) return;
        L19: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBA0, 3, true);
            ctx.R6 = ctx.R6 - 1u;
            {
                uint cmpL = ctx.R6, cmpR = 0u;
                uint r = cmpL - cmpR;
                ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = cmpL >= cmpR; ctx.V = (int)((cmpL ^ cmpR) & (cmpL ^ r)) < 0;
            }
            // The branch is taken while the decremented counter is signed greater than zero,
            // meaning Z is clear and N equals V.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CBA6, true);
                goto L18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBA0, 8, true) + CPUTiming.FetchCycles(0x0205CBC0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CC00);
            ctx.R0 = 0x0219E240u;
            ctx.R1 = 0u;
            // Block +0 returns to 0 and +20 becomes 1 before FUN_0206A638 is called on the
            // structure with R1 = 0.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            ctx.R0 = ctx.R4 + 0u;
            ctx.C = false; ctx.V = false;
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x0205CBC3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CBC2);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CBC2)) return;
        L20: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBC0, 5, true);
            // R4 is reloaded from field +20 of the object in slot +28. That pointer plus 4 is the
            // first argument, and the pointer also leads to the function called next.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R4 = Loads.Word(ctx.R0 + 20);
            {
                uint addL = ctx.R4, addR = 4u;
                uint r = addL + addR;
                ctx.N = (int)r < 0; ctx.Z = r == 0u; ctx.C = r < addL;
                ctx.V = (int)((addL ^ r) & (addR ^ r)) < 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A74, true);
            ctx.R14 = 0x0205CBCDu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CBCC);
            Funcs.FUN_02058A74(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CBCC)) return;
        L21: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBC0, 10, true) + CPUTiming.FetchCycles(0x0205CBE0, 2, true);
            // Stack arguments are set as follows: +0 gets R5 + 1 and +4 gets the slot +36 sum plus
            // 1; with R5 = 40 and a sum of 48 they are 41 and 49. R2 and R3 carry slots +20 and
            // +24, and R1 is 0.
            ctx.R0 = ctx.R5 + 1;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                // R0 = R4 + 4 is computed before R4 is overwritten. Only C and V change here; N
                // and Z are set from R1 below.
                uint addL = ctx.R4, addR = 4u;
                uint r = addL + addR;
                ctx.C = r < addL;
                ctx.V = (int)((addL ^ r) & (addR ^ r)) < 0;
                ctx.R0 = r;
            }
            // The word at R4+24 points to a table, and that table's entry at +8 is the call
            // target.
            ctx.R4 = Loads.Word(ctx.R4 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 24);
            ctx.R4 = Loads.Word(ctx.R4 + 8);
            ctx.R1 = 0u;
            ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u;
            uint callTarget = ctx.R4;
            ctx.R14 = 0x0205CBE5u;
            // Bit 0 of the target selects Thumb or ARM timing, and LookupFunc maps the guest
            // address to a callable. This call pushes no active-call entry but still checks for an
            // unwind at its return address.
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0u);
            ctx.R14 = 0x0205CBE5u;
            LibRecomp.ARM9.Recomp.LookupFunc(callTarget).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CBE4)) return;
        L22: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CBE0, 3, true);
            // FUN_02025118 gets slot +28 in R0.
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025118, true);
            ctx.R14 = 0x0205CBEBu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0205CBEA);
            Funcs.FUN_02025118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0205CBEA)) return;
        L23: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205CBE0, 3, true);
            // The return value is slot +48: the incoming R2 unless FUN_0205C97C changed it through
            // its pointer.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            // The local frame is freed first, so the six saved words sit at the new SP in push
            // order.
            ctx.R13 = ctx.R13 + 56u;
            uint restoreBase = ctx.R13;
            ctx.R3 = Memory.Read32(restoreBase);
            ctx.R4 = Memory.Read32(restoreBase + 4);
            ctx.R5 = Memory.Read32(restoreBase + 8);
            ctx.R6 = Memory.Read32(restoreBase + 12);
            ctx.R7 = Memory.Read32(restoreBase + 16);
            // The saved LR is popped straight into PC, so its bit 0 decides which instruction
            // state the caller resumes in.
            uint poppedPc = Memory.Read32(restoreBase + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreBase, 6, false);
            ctx.R13 = restoreBase + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1u) != 0u);
            // A popped PC equal to the entry return address is a plain return; any other value is
            // dispatched as a jump.
            if ((poppedPc & ~1u) != returnAddress)
            {
                // A popped PC inside this routine continues at the matching label when one exists.
                switch (poppedPc & ~1u)
                {
                    case 0x0205CA74u: goto L1;
                    case 0x0205CA80u: goto L3;
                    case 0x0205CA8Cu: goto L4;
                    case 0x0205CB24u: goto L11;
                    case 0x0205CB3Cu: goto L14;
                    case 0x0205CB7Eu: goto L15;
                    case 0x0205CB8Eu: goto L16;
                    case 0x0205CBA6u: goto L18;
                    case 0x0205CBE4u: goto L22;
                }
                // Any other address from 0x0205CA42 up to 0x0205CC04 has no label and raises a
                // jump error. Addresses outside that range go through IndirectJump, then TailJump
                // with the current R14 and the entry return address.
                if ((poppedPc & ~1u) is >= 0x0205CA42u and < 0x0205CC04u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0205CA40", 0x0205CBEE, poppedPc);
                uint linkRegister = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedPc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((poppedPc & 1u) << 5), 255);
        }
    }
}
