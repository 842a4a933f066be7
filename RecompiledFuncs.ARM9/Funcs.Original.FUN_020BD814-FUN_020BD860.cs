/*
 * Both methods run guest routines against the register file in ctx, charging cycles to Scheduler
 * and saving and restoring R3–R7 and the link register on the guest stack. Both use the word at
 * the same fixed address. FUN_020BD814 skips its work when that word is zero; otherwise it calls
 * helpers with it, calls one function per element of an array, and then writes zero back to the
 * word. FUN_020BD860 also skips its work when the word is zero; otherwise it builds a 768-byte
 * table in its stack frame from 2520 helper calls and then rewrites 768 halfword entries from that
 * table. After each call, the unwinding check and the labels reached through TakePendingResume let
 * a method be left and entered again mid-body; the epilogue returns, re-enters its own body, or
 * jumps elsewhere depending on the popped return address.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 020bd814
        // Size: 76 bytes
        public static void FUN_020BD814(RecompContext ctx)
        {
            Recomp.NoteEntry(34330644u);
            // The entry link register with bit 0 cleared; the epilogue compares the popped return
            // address against it to decide whether this is a normal return.
            var original = ctx.R14 & ~(uint)1;
            // When the runtime has a pending resume, each check below is tried in turn and the
            // first address it accepts jumps straight to the label that follows the matching call,
            // skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34330658u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34330664u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34330676u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34330684u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34330692u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34330696u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34330706u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34330712u))
                {
                    goto L7;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330624u, 5, true);
            Recomp.NoteBlock(ctx, 34330644u);
            // Events are handled only once the accumulated cycle count reaches the scheduler's
            // next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34330644u);
			}
			
            // Pushes R3–R7 and R14 as six consecutive words below the stack pointer, lowest
            // register at the lowest address; the epilogue reads them back in the same layout.
            var sp = ctx.R13;
            var _r13 = sp - 24;
            Write32(_r13, ctx.R3);
            Write32(_r13 + 4, ctx.R4);
            Write32(_r13 + 8, ctx.R5);
            Write32(_r13 + 12, ctx.R6);
            Write32(_r13 + 16, ctx.R7);
            Write32(_r13 + 20, ctx.R14);
            // Takes off the amount SequentialSaving returns for the six consecutive stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 6, true);
        
            ctx.R13 = sp - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34330716u);
            ctx.R4 = 35298056u;
            ctx.R0 = Loads.Word(ctx.R4);
            var l_u32_10 = ctx.R0;
            var l_u32_10_CS_mask = 0u;
            var l_u32_11 = l_u32_10 - l_u32_10_CS_mask;
            // A compare against zero: C is always set, because any value is at least 0, and V is
            // always clear, so only Z matters for the branch.
            ctx.N = (((int)(l_u32_11)) < 0);
            ctx.Z = l_u32_11 == 0;
            ctx.C = l_u32_10 >= l_u32_10_CS_mask;
            ctx.V = (((int)((l_u32_10 ^ (l_u32_10_CS_mask))
                     & (l_u32_10 ^ (l_u32_11)))) < 0);
            // A zero word skips straight to the epilogue, so nothing is called and nothing is
            // written back.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330712u, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330624u, 1, true) + CPUTiming.FetchCycles(34330656u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34327488u, true);
            // The return address carries bit 0 set; that same bit later selects the CPSR T bit on
            // return.
            ctx.R14 = 34330658u + 1;
            Recomp.PushActiveCall(34330658u);
            Funcs.FUN_020BCBC0(ctx);
            Recomp.PopActiveCall();
            // When the call left the runtime unwinding and this return address is not accepted for
            // resuming, the method returns at once and the rest of the body does not run.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330658u))
            {
                return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330656u, 3, true);
            // The global word is loaded again after the first call instead of reusing the earlier
            // value.
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704092u, true);
            ctx.R14 = 34330664u + 1;
            Recomp.PushActiveCall(34330664u);
            Funcs.FUN_0202489C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330664u))
            {
                return;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330656u, 3, true);
            // This third load is kept in R7 for the rest of the method; if it is zero now, the
            // array walk is skipped but the word is still zeroed at L6.
            ctx.R7 = Loads.Word(ctx.R4);
            var l_u32_12 = ctx.R7;
            var l_u32_12_CS_mask = 0u;
            var l_u32_13 = l_u32_12 - l_u32_12_CS_mask;
            ctx.Z = l_u32_13 == 0;
            ctx.C = l_u32_12 >= l_u32_12_CS_mask;
            ctx.V = (((int)((l_u32_12 ^ (l_u32_12_CS_mask))
                     & (l_u32_12 ^ (l_u32_13)))) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330706u, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330656u, 3, true);
            var l_u32_14 = ctx.R7;
            var l_u32_15 = 0u;
            // Adding zero with flags just copies R7 into R0: C and V always come out clear and N
            // and Z reflect R7.
            var l_u32_16 = l_u32_14 + l_u32_15;
            ctx.N = (((int)(l_u32_16)) < 0);
            ctx.Z = l_u32_16 == 0;
            ctx.C = l_u32_16 < l_u32_14;
            ctx.V = (((int)((l_u32_14 ^ (l_u32_16))
                     & (l_u32_15 ^ (l_u32_16)))) < 0);
            ctx.R0 = l_u32_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 34330676u + 1;
            Recomp.PushActiveCall(34330676u);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330676u))
            {
                return;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330656u, 4, true);
            // The call's result points to two words: the first becomes the element stride (R6) and
            // the second the element count (R4); the walk starts at the base pointer held in R7.
            ctx.R5 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34330696u, true);
            // Control enters the loop at its count test, so a count of zero makes no element
            // calls.
            goto L5;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330656u, 2, true) + CPUTiming.FetchCycles(34330688u, 2, true);
            Recomp.NoteBlock(ctx, 34330684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34330684u);
			}
			
            var l_u32_17 = ctx.R5;
            var l_u32_18 = 0u;
            var l_u32_19 = l_u32_17 + l_u32_18;
            ctx.N = (((int)(l_u32_19)) < 0);
            ctx.Z = l_u32_19 == 0;
            ctx.C = l_u32_19 < l_u32_17;
            ctx.V = (((int)((l_u32_17 ^ (l_u32_19))
                     & (l_u32_18 ^ (l_u32_19)))) < 0);
            ctx.R0 = l_u32_19;
            // Two loads: the element's first word gives a pointer, and that pointer's first word
            // gives the function address; R0 still holds the element address when the function
            // runs.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            var l_u32_20 = ctx.R1;
            ctx.R14 = 34330692u + 1;
            // The jump cost depends on bit 0 of the target address.
            Scheduler.Cycles += CPUTiming.JumpCycles(l_u32_20, (l_u32_20 & 1u) != 0);
            ctx.R14 = 34330692u + 1;
            Recomp.LookupFunc(l_u32_20)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330692u))
                return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330688u, 2, true);
            // Steps to the next element by the stride and counts one element down; for example a
            // stride of 16 and a count of 3 visits base, base+16 and base+32.
            ctx.R5 = ctx.R5 + ctx.R6;
            ctx.R4 = ctx.R4 - 1;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330688u, 2, true);
            var l_u32_21 = ctx.R4;
            ctx.Z = l_u32_21 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330684u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330688u, 3, true);
            var l_u32_22 = ctx.R7;
            var l_u32_23 = 0u;
            var l_u32_24 = l_u32_22 + l_u32_23;
            ctx.N = (((int)(l_u32_24)) < 0);
            ctx.Z = l_u32_24 == 0;
            ctx.C = l_u32_24 < l_u32_22;
            ctx.V = (((int)((l_u32_22 ^ (l_u32_24))
                     & (l_u32_23 ^ (l_u32_24)))) < 0);
            // The base pointer in R7 is passed to the last helper call.
            ctx.R0 = l_u32_24;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 34330706u + 1;
            Recomp.PushActiveCall(34330706u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330706u))
            {
                return;
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330688u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34330716u);
            // Writes zero to the global word, so a later run of either method finds it zero and
            // skips its work.
            ctx.R0 = 35298056u;
            var l_u32_25 = 0u;
            ctx.N = (((int)(l_u32_25)) < 0);
            ctx.Z = l_u32_25 == 0;
            ctx.R1 = l_u32_25;
            Write32(ctx.R0, ctx.R1);
            L7:
            
            uint l_mm_r14;
            // Pops the six saved words and decides where control goes from the popped return
            // address; the loop only repeats when that address equals the epilogue's own resume
            // address.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34330688u, 1, true);
                var mm = ctx.R13;
                var sp_mm = mm;
                ctx.R3 = Read32(sp_mm);
                ctx.R4 = Read32(sp_mm + 4);
                ctx.R5 = Read32(sp_mm + 8);
                ctx.R6 = Read32(sp_mm + 12);
                ctx.R7 = Read32(sp_mm + 16);
                l_mm_r14 = Read32(sp_mm + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_mm, 6, false);
                
                ctx.R13 = mm + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(l_mm_r14, (l_mm_r14 & 1) != 0);
                // A return address equal to the entry link register is a normal return to the
                // caller.
                if ((l_mm_r14 & ~1u) == original)
                {
                    goto L8;
                }
                // Return addresses that match a label inside this method continue execution there.
                switch (l_mm_r14 & ~1u)
                {
                    case 34330684u:
                        goto L3;
                    case 34330692u:
                        goto L4;
                    case 34330696u:
                        goto L5;
                    case 34330706u:
                        goto L6;
                }
            } while ((l_mm_r14 & ~1u) == 34330712u);
            // Unsigned subtraction folds both bounds into one test: an address below the start
            // wraps to a large value, so only addresses within the 74 bytes from the start throw;
            // for example the start plus 10 gives 10 and throws.
            if ((l_mm_r14 & ~1u) - 34330646u < 74u) { throw Recomp.JumpError("FUN_020BD814", 34330712u, l_mm_r14); }
            // Any other address is jumped to indirectly, then TailJump receives the current link
            // register and the entry return address.
            var l_mmLR = ctx.R14; Recomp.IndirectJump(ctx, l_mm_r14); Recomp.TailJump(ctx, l_mmLR, original);
            L8: ;
            // Bit 0 of the return address becomes the CPSR T bit (0x20): an odd return address
            // sets Thumb state and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((l_mm_r14 & 1u) << 5), 0xFF);
        }

        // Address: 020bd860
        // Size: 184 bytes
        public static void FUN_020BD860(RecompContext ctx)
        {
            Recomp.NoteEntry(34330720u);
            // The entry link register with bit 0 cleared, compared against the popped return
            // address in the epilogue.
            var original = ctx.R14 & ~(uint)1;
            // A pending resume is matched against each call's return address in turn; the first
            // accepted address jumps to the label after that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34330750u))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34330774u))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34330782u))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34330820u))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34330838u))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34330846u))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34330854u))
                {
                    goto L6;
                }
                if (Recomp.TakePendingResume(34330886u))
                {
                    goto L7;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330720u, 8, true);
            Recomp.NoteBlock(ctx, 34330720u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34330720u);
			}
			
            // Saves R3–R7 and R14 in the same six-word layout the epilogue reads back.
            var sp = ctx.R13;
            var _r13 = sp - 24;
            Write32(_r13, ctx.R3);
            Write32(_r13 + 4, ctx.R4);
            Write32(_r13 + 8, ctx.R5);
            Write32(_r13 + 12, ctx.R6);
            Write32(_r13 + 16, ctx.R7);
            Write32(_r13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_r13, 6, true);
        
            ctx.R13 = sp - 24;
            // Reserves a further 508 + 268 = 776 bytes: [SP] holds the incoming R0, [SP+4] holds a
            // per-row bit offset, and SP+8 up to SP+776 is a 768-byte table.
            ctx.R13 = ctx.R13 - 508;
            ctx.R13 = ctx.R13 - 268;
            // The incoming R0 is kept at [SP] because R0 is overwritten before it is needed as the
            // argument to each inner-loop call.
            Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34330892u);
            ctx.R0 = 35298056u;
            ctx.R0 = Loads.Word(ctx.R0);
            var l_u32_36 = ctx.R0;
            var l_u32_36_CS_mask = 0u;
            var l_u32_37 = l_u32_36 - l_u32_36_CS_mask;
            ctx.N = (((int)(l_u32_37)) < 0);
            ctx.Z = l_u32_37 == 0;
            ctx.C = l_u32_36 >= l_u32_36_CS_mask;
            ctx.V = (((int)((l_u32_36 ^ (l_u32_36_CS_mask))
                     & (l_u32_36 ^ (l_u32_37)))) < 0);
            // A zero global word skips all the work and goes straight to releasing the frame.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330886u, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330720u, 7, true);
            // Sets up the first call with R0 = 0, R1 = the table at SP+8 and R2 = 3 << 8 = 768,
            // the table's length, and sets R4 = 0 as the row counter.
            ctx.R2 = 3;
            ctx.R0 = 0;
            ctx.R1 = ctx.R13 + 8;
            var l_u32_38 = ctx.R2 << 8;
            // For a left shift by 8, C takes bit 24 of the old value; with R2 = 3 that bit is 0,
            // so C is clear.
            ctx.C = (((ctx.R2
                       & (1u << 24)) != 0));
            ctx.R2 = l_u32_38;
            var l_u32_39 = 0u;
            ctx.N = (((int)(l_u32_39)) < 0);
            ctx.Z = l_u32_39 == 0;
            ctx.R4 = l_u32_39;
            Scheduler.Cycles += 2;
            ctx.R14 = 34330750u + 1;
            Recomp.PushActiveCall(34330750u);
            Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330750u))
            {
                return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330720u, 1, true) + CPUTiming.FetchCycles(34330752u, 11, true);
            Recomp.NoteBlock(ctx, 34330750u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34330750u);
			}
			
            // Per row: R7 = 60 × row and R6 = 32 × ((row + 3) / 2), using the signed halving
            // below; [SP+4] = 2 × ((row + 3) & 1). Row 0 gives R6 = 32 and 2, row 1 gives R6 = 64
            // and 0.
            ctx.R0 = 60;
            ctx.R7 = ctx.R4;
            ctx.R1 = ctx.R4 + 3;
            var l_u32_40 = ctx.R0 * ctx.R7;
            ctx.R7 = l_u32_40;
            // Adding the sign bit before the arithmetic shift makes this a signed divide by two
            // that rounds toward zero.
            ctx.R0 = ctx.R1 >> 31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)(((int)ctx.R0) >> 1);
            ctx.R6 = ctx.R0 << 5;
            // Shifting left 31 then right 30 leaves (R1 & 1) × 2.
            ctx.R0 = ctx.R1 << 31;
            ctx.R0 = ctx.R0 >> 30;
            ctx.R5 = 0;
            Write32(ctx.R13 + 4, ctx.R0);
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330752u, 4, true);
            Recomp.NoteBlock(ctx, 34330774u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34330774u);
			}
			
            // Each inner call gets the saved incoming R0 and the cell index 60 × row + column in
            // R1.
            ctx.R0 = Loads.Word(ctx.R13);
            var l_u32_41 = ctx.R5;
            var l_u32_42 = ctx.R7;
            var l_u32_43 = l_u32_41 + l_u32_42;
            ctx.N = (((int)(l_u32_43)) < 0);
            ctx.Z = l_u32_43 == 0;
            ctx.C = l_u32_43 < l_u32_41;
            ctx.V = (((int)((l_u32_41 ^ (l_u32_43))
                     & (l_u32_42 ^ (l_u32_43)))) < 0);
            ctx.R1 = l_u32_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(34326592u, true);
            ctx.R14 = 34330782u + 1;
            Recomp.PushActiveCall(34330782u);
            Funcs.FUN_020BC840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330782u))
            {
                return;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330752u, 1, true) + CPUTiming.FetchCycles(34330784u, 1, true);
            var l_u32_44 = ctx.R0;
            ctx.Z = l_u32_44 == 0;
            // A non-zero result leaves the table unchanged for this cell.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330820u, true);
                goto L3;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34330784u, 15, true) + CPUTiming.FetchCycles(34330816u, 2, true);
            // For a zero result, byte 32 × ((row+3)/2) + (column+2)/2 of the table gets bit
            // ((column+2)&1) + [SP+4] set. Row 0, column 0 gives byte 33, bit 2, mask 4; row 41,
            // column 59 gives byte 734, bit 1, so all offsets stay below 768.
            ctx.R3 = ctx.R5 + 2;
            ctx.R0 = ctx.R3 >> 31;
            ctx.R0 = ctx.R3 + ctx.R0;
            ctx.R2 = 1u;
            ctx.R3 = ctx.R3 & ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = (uint)(((int)ctx.R0) >> 1);
            ctx.R0 = ctx.R13 + 8;
            ctx.R3 = ctx.R3 + ctx.R2;
            ctx.R2 = 1u;
            var l_u32_52 = ctx.R0;
            var l_u32_53 = ctx.R1;
            var l_u32_54 = l_u32_52 + l_u32_53;
            ctx.C = l_u32_54 < l_u32_52;
            ctx.R1 = l_u32_54;
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R3 & 0xFFu);
            // The shift pair keeps only the low 8 bits; the mask is at most 1 << 3, so it is
            // unchanged.
            ctx.R2 = ctx.R2 << 24;
            ctx.R0 = Read8(ctx.R1 + ctx.R6);
            ctx.R2 = ctx.R2 >> 24;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write8(ctx.R1 + ctx.R6, (byte)ctx.R0);
            L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34330816u, 3, true);
            // Columns run from 0 to 59: the loop repeats while the signed result of column − 60 is
            // negative, shown by N differing from V.
            ctx.R5 = ctx.R5 + 1;
            var l_u32_55 = ctx.R5;
            var l_u32_56 = 60u;
            var l_u32_57 = l_u32_55 - l_u32_56;
            ctx.N = (((int)(l_u32_57)) < 0);
            ctx.V = (((int)((l_u32_55 ^ (l_u32_56))
                     & (l_u32_55 ^ (l_u32_57)))) < 0);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330774u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330816u, 3, true);
            // Rows run from 0 to 41, so the helper is called 42 × 60 = 2520 times in all.
            ctx.R4 = ctx.R4 + 1;
            var l_u32_58 = ctx.R4;
            var l_u32_59 = 42u;
            var l_u32_60 = l_u32_58 - l_u32_59;
            ctx.N = (((int)(l_u32_60)) < 0);
            ctx.C = l_u32_58 >= l_u32_59;
            ctx.V = (((int)((l_u32_58 ^ (l_u32_59))
                     & (l_u32_58 ^ (l_u32_60)))) < 0);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330750u, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34330816u, 3, true);
            var l_u32_61 = 1u;
            ctx.N = (((int)(l_u32_61)) < 0);
            ctx.Z = l_u32_61 == 0;
            // This call runs with R0 = 1, and its result in R0 is used below as the base of a
            // halfword array.
            ctx.R0 = l_u32_61;
            Scheduler.Cycles += CPUTiming.JumpCycles(33922440u, true);
            ctx.R14 = 34330838u + 1;
            Recomp.PushActiveCall(34330838u);
            Funcs.FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330838u))
            {
                return;
            }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330816u, 4, true);
            // R4 takes the halfword at offset 20 of the result and is added to every table byte
            // below.
            ctx.R4 = Loads.Halfword(ctx.R0 + 20);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34330896u);
            // Calls the function whose address is the word 20 bytes past a fixed address; R0 still
            // holds that address during the call.
            ctx.R0 = 34489136u;
            ctx.R0 = Loads.Word(ctx.R0 + 20);
            var l_u32_62 = ctx.R0;
            ctx.R14 = 34330846u + 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(l_u32_62, (l_u32_62 & 1u) != 0);
            ctx.R14 = 34330846u + 1;
            Recomp.LookupFunc(l_u32_62)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34330846u))
                return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330816u, 1, true) + CPUTiming.FetchCycles(34330848u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34330900u);
            // 0xFFFFFC00 shifted right by 22 leaves 0x3FF, the mask for the low 10 bits.
            ctx.R1 = 4294966272u;
            ctx.R6 = 0;
            ctx.R2 = ctx.R13 + 8;
            ctx.R1 = ctx.R1 >> 22;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34330848u, 13, true) + CPUTiming.FetchCycles(34330880u, 3, true);
            Recomp.NoteBlock(ctx, 34330854u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
			{
				Recomp.HandleEvents(ctx, 34330854u);
			}
			
            // Entry i of the halfword array keeps its top 6 bits and gets (R4 + table byte i) &
            // 0x3FF in its low 10 bits. For example entry 0xF3AB with R4 = 0x100 and byte 5
            // becomes 0xF105.
            ctx.R5 = ctx.R6 << 1;
            ctx.R7 = Loads.Halfword(ctx.R0 + ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34330900u);
            ctx.R3 = 4294966272u;
            ctx.R3 = ctx.R3 & ctx.R7;
            ctx.R7 = Read8(ctx.R2 + ctx.R6);
            ctx.R6 = ctx.R6 + 1;
            ctx.R7 = ctx.R4 + ctx.R7;
            ctx.R7 = ctx.R7 << 16;
            ctx.R7 = ctx.R7 >> 16;
            ctx.R7 = ctx.R7 & ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R7;
            Write16(ctx.R0 + ctx.R5, (ushort)ctx.R3);
            // R3 = 3 << 8 = 768, so entries 0 to 767 are rewritten, one per table byte.
            ctx.R3 = 3u;
            ctx.R3 = ctx.R3 << 8;
            var l_u32_63 = ctx.R6;
            var l_u32_64 = ctx.R3;
            var l_u32_65 = l_u32_63 - l_u32_64;
            ctx.N = (((int)(l_u32_65)) < 0);
            ctx.Z = l_u32_65 == 0;
            ctx.C = l_u32_63 >= l_u32_64;
            ctx.V = (((int)((l_u32_63 ^ (l_u32_64))
                     & (l_u32_63 ^ (l_u32_65)))) < 0);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34330854u, true);
                goto L6;
            }
            L7: ;
            
            uint l_mm_r14;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34330880u, 3, true);
                // Releases the 776-byte frame before popping the six saved words.
                ctx.R13 = ctx.R13 + 508;
                ctx.R13 = ctx.R13 + 268;
                var mm = ctx.R13;
                var sp_mm = mm;
                ctx.R3 = Read32(sp_mm);
                ctx.R4 = Read32(sp_mm + 4);
                ctx.R5 = Read32(sp_mm + 8);
                ctx.R6 = Read32(sp_mm + 12);
                ctx.R7 = Read32(sp_mm + 16);
                l_mm_r14 = Read32(sp_mm + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_mm, 6, false);
                
                ctx.R13 = mm + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(l_mm_r14, (l_mm_r14 & 1) != 0);
                // Matching the entry link register means a normal return to the caller.
                if ((l_mm_r14 & ~1u) == original)
                {
                    goto L8;
                }
                // Popped addresses that match these labels continue inside this method.
                switch (l_mm_r14 & ~1u)
                {
                    case 34330750u:
                        goto L0;
                    case 34330774u:
                        goto L1;
                    case 34330820u:
                        goto L3;
                    case 34330846u:
                        goto L5;
                    case 34330854u:
                        goto L6;
                }
            } while ((l_mm_r14 & ~1u) == 34330886u);
            // The unsigned subtraction makes one test cover both bounds: only addresses within the
            // 182 bytes from the start throw.
            if ((l_mm_r14 & ~1u) - 34330722u < 182u) { throw Recomp.JumpError("FUN_020BD860", 34330890u, l_mm_r14); }
            // Any other return address is jumped to indirectly, then handed to TailJump together
            // with the current link register and the entry return address.
            var l_mmLR = ctx.R14; Recomp.IndirectJump(ctx, l_mm_r14); Recomp.TailJump(ctx, l_mmLR, original);
            L8: ;
            // Bit 0 of the return address sets or clears the CPSR T bit (0x20).
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((l_mm_r14 & 1u) << 5), 0xFF);
        }
    }
}
