/*
 * Sets up a table reached through a pointer kept at offset 4 of the object in R0, running an ARM
 * Thumb routine against the shared RecompContext registers, guest memory and scheduler cycle
 * count. It first calls FUN_02000DB0 with a 16-byte stack buffer and stores the four words left in
 * it, shifted right by 4, as halfwords into the block at R2. It then calls FUN_02070148 on a
 * series of 8-byte slots of the table and patches their first words with fixed values and a 5-bit
 * field taken from R3. It ends by calling FUN_02058AB4 with the object and 0. Every call is
 * bracketed by PushActiveCall/PopActiveCall and followed by an unwinding check, and the labels let
 * a pending resume re-enter at any call site or at the loop head, using only the state held in
 * ctx.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Recompiled from FUN_02058DDC (0x02058DDC - 0x02058F38)
        public static void FUN_02058DDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02058DDCu);
            // Bit 0 is cleared so this value can be compared with the popped return address at the
            // end regardless of the Thumb bit.
            uint __returnAddr = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Each resume address is the instruction after one call, so a resumed run skips
                // that call and continues with the registers already in ctx.
                if (Recomp.TakePendingResume(0x02058DF4u)) goto resume_02058DF4;
                if (Recomp.TakePendingResume(0x02058E18u)) goto resume_02058E18;
                if (Recomp.TakePendingResume(0x02058E24u)) goto resume_02058E24;
                if (Recomp.TakePendingResume(0x02058E30u)) goto resume_02058E30;
                if (Recomp.TakePendingResume(0x02058E3Cu)) goto resume_02058E3C;
                // The loop head is also a resume point; re-entering here runs the current
                // iteration again with the counter in R5 and the field in R6.
                if (Recomp.TakePendingResume(0x02058E46u)) goto block_02058E46;
                if (Recomp.TakePendingResume(0x02058E56u)) goto resume_02058E56;
                if (Recomp.TakePendingResume(0x02058E74u)) goto resume_02058E74;
                if (Recomp.TakePendingResume(0x02058F1Au)) goto resume_02058F1A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058DC0u, 2, true) + CPUTiming.FetchCycles(0x02058DE0u, 0xA, true);
            Recomp.NoteBlock(ctx, 0x02058DDCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02058DDCu);
            uint __sp = ctx.R13;
            uint __sp2 = __sp - 0x18;
            // R3–R7 and R14 are stored in ascending order, the same layout the epilogue reads
            // back, so the caller's R3–R7 survive even though the body overwrites them.
            Memory.Write32(__sp2, ctx.R3);
            Memory.Write32(__sp2 + 4, ctx.R4);
            Memory.Write32(__sp2 + 8, ctx.R5);
            Memory.Write32(__sp2 + 12, ctx.R6);
            Memory.Write32(__sp2 + 16, ctx.R7);
            Memory.Write32(__sp2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp2, 6, true);
            ctx.R13 = __sp - 0x18;
            // Reserves 16 bytes of locals; FUN_02000DB0 gets this area in R0 and the four words
            // are read back from it after the call.
            ctx.R13 = ctx.R13 - 0x10u;
            ctx.R4 = ctx.R0;
            // The second argument is stored in the object; every later table access reloads the
            // pointer from R4+4 rather than keeping it in a register.
            Memory.Write32(ctx.R4 + 4u, ctx.R1);
            ctx.R1 = 2;
            // 2 << 10 gives 0x800, and the shift below gives 0x1000 in R2, so FUN_02000DB0
            // receives R0 = buffer, R1 = 0x800, R2 = 0x1000 and the caller's R3.
            ctx.R1 = ctx.R1 << 10;
            ctx.R5 = ctx.R2;
            ctx.R0 = ctx.R13;
            ctx.R2 = ctx.R1 << 1;
            {
                var a = ctx.R3;
                int b = 0;
                uint c = a + (uint)b;
                // Adding zero copies R3 into R6 while setting N and Z from it and clearing C and
                // V; R6 later supplies the 5-bit field.
                ctx.N = (int)c < 0; ctx.Z = c == 0; ctx.C = c < a;
                ctx.V = ((int)((a ^ c) & ((uint)b ^ c)) < 0);
                ctx.R6 = c;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02000DB0u, true);
            {
                ctx.R14 = 0x02058DF5u;
                Recomp.PushActiveCall(0x02058DF4u);
                Funcs.FUN_02000DB0(ctx);
                Recomp.PopActiveCall();
            }
            // If the callee started an unwind that this call site cannot absorb, the method
            // returns at once and leaves the stack frame for the resume path.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058DF4u)) return;
        resume_02058DF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058DE0u, 6, true) + CPUTiming.FetchCycles(0x02058E00u, 0xC, true);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 0u;
            // Arithmetic shift keeps the sign: 0x1230 becomes 0x123, and 0xFFFFFF00 becomes
            // 0xFFFFFFF0, stored as the halfword 0xFFF0.
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            // The four results go to R5+6, +0xE, +0x16 and +0x1E, one halfword every 8 bytes.
            Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R2 = 0x2C;
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            Memory.Write16(ctx.R5 + 0xEu, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = (uint)((int)ctx.R0 >> 4);
            Memory.Write16(ctx.R5 + 0x16u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0xC);
            {
                var __result = (uint)((int)ctx.R0 >> 4);
                // C receives bit 3, the last bit shifted out by the shift of 4.
                ctx.C = (ctx.R0 & 8u) != 0;
                ctx.R0 = __result;
            }
            Memory.Write16(ctx.R5 + 0x1Eu, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // R5 becomes the loop counter; it is no longer needed as the halfword destination.
            ctx.R5 = 0u;
            {
                uint value = ctx.R5;
                ctx.N = (int)value < 0; ctx.Z = value == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148u, true);
            {
                ctx.R14 = 0x02058E19u;
                Recomp.PushActiveCall(0x02058E18u);
                // First slot call: R0 = table, R1 = 0, R2 = 0x2C; the next three calls use table+8
                // with 0x2E, table+0x10 with 0x2F and table+0x18 with 0x31.
                Funcs.FUN_02070148(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058E18u)) return;
        resume_02058E18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E00u, 4, true) + CPUTiming.FetchCycles(0x02058E20u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = 0u;
            {
                var a = ctx.R0;
                uint b = 8u;
                uint c = a + b;
                ctx.C = c < a;
                ctx.V = ((int)((a ^ c) & (b ^ c)) < 0);
                ctx.R0 = c;
            }
            {
                var val = 0x2Eu;
                // This move sets N and Z, while C and V stay as the add above left them.
                ctx.N = (int)val < 0; ctx.Z = val == 0;
                ctx.R2 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148u, true);
            {
                ctx.R14 = 0x02058E25u;
                Recomp.PushActiveCall(0x02058E24u);
                Funcs.FUN_02070148(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058E24u)) return;
        resume_02058E24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E20u, 6, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = 0u;
            {
                var a = ctx.R0;
                uint b = 0x10u;
                uint c = a + b;
                ctx.C = c < a;
                ctx.V = ((int)((a ^ c) & (b ^ c)) < 0);
                ctx.R0 = c;
            }
            {
                var val = 0x2Fu;
                ctx.N = (int)val < 0; ctx.Z = val == 0;
                ctx.R2 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148u, true);
            {
                ctx.R14 = 0x02058E31u;
                Recomp.PushActiveCall(0x02058E30u);
                Funcs.FUN_02070148(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058E30u)) return;
        resume_02058E30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E20u, 6, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = 0u;
            {
                var a = ctx.R0;
                uint b = 0x18u;
                uint c = a + b;
                ctx.C = c < a;
                ctx.V = ((int)((a ^ c) & (b ^ c)) < 0);
                ctx.R0 = c;
            }
            {
                var val = 0x31u;
                ctx.N = (int)val < 0; ctx.Z = val == 0;
                ctx.R2 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148u, true);
            {
                ctx.R14 = 0x02058E3Du;
                Recomp.PushActiveCall(0x02058E3Cu);
                Funcs.FUN_02070148(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058E3Cu)) return;
        resume_02058E3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E20u, 2, true) + CPUTiming.FetchCycles(0x02058E40u, 3, true);
            // Moves bits 0–4 of the entry R3 into bits 25–29: R3 = 0x25 gives 0x4A000000, masked
            // with 0x3E000000 to 0x0A000000.
            ctx.R1 = ctx.R6 << 25;
            ctx.R0 = 0x3E;
            ctx.R0 = ctx.R0 << 24;
            ctx.R6 = ctx.R1;
            ctx.R6 = ctx.R6 & ctx.R0;
        block_02058E46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E40u, 8, true);
            Recomp.NoteBlock(ctx, 0x02058E46u);
            // Events are checked at the loop head too, so a long run cannot pass NextEvent
            // unnoticed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02058E46u);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // R7 = index × 8, the byte offset of this iteration's slot in both slot groups.
            ctx.R7 = ctx.R5 << 3;
            ctx.R0 = ctx.R0 + 0x20;
            {
                var a = ctx.R0; var b = ctx.R7;
                uint c = a + b;
                ctx.C = c < a; ctx.V = ((int)((a ^ c) & (b ^ c)) < 0);
                // The call gets table + 0x20 + R7, so iterations 0, 1 and 2 touch 0x20, 0x28 and
                // 0x30.
                ctx.R0 = c;
            }
            ctx.R1 = 0u;
            {
                var val = 0x2Du;
                ctx.N = (int)val < 0; ctx.Z = val == 0;
                ctx.R2 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148u, true);
            {
                ctx.R14 = 0x02058E57u;
                Recomp.PushActiveCall(0x02058E56u);
                Funcs.FUN_02070148(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058E56u)) return;
        resume_02058E56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E40u, 5, true) + CPUTiming.FetchCycles(0x02058E60u, 0xA, true);
            ctx.R0 = ctx.R5 + 4;
            // (R5 + 4) × 8 equals 0x20 + R7, the same slot just passed to FUN_02070148.
            ctx.R2 = ctx.R0 << 3;
            ctx.R3 = Loads.Word(ctx.R4 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058F20u);
            ctx.R0 = 0xC1FFFFFFu;
            ctx.R1 = Loads.Word(ctx.R3 + ctx.R2);
            // 0xC1FFFFFF clears only bits 25–29, so the rest of the slot word written by the call
            // is kept and the R6 field is placed in it.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R6;
            Memory.Write32(ctx.R3 + ctx.R2, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R1 = 0u;
            // Second group: slots at 0x38, 0x40 and 0x48, filled with R2 = 0x30 and then patched
            // the same way.
            ctx.R0 = ctx.R0 + 0x38;
            {
                var a = ctx.R0; var b = ctx.R7;
                uint c = a + b;
                ctx.C = c < a; ctx.V = ((int)((a ^ c) & (b ^ c)) < 0);
                ctx.R0 = c;
            }
            {
                var val = 0x30u;
                ctx.N = (int)val < 0; ctx.Z = val == 0;
                ctx.R2 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148u, true);
            {
                ctx.R14 = 0x02058E75u;
                Recomp.PushActiveCall(0x02058E74u);
                Funcs.FUN_02070148(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058E74u)) return;
        resume_02058E74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E60u, 6, true) + CPUTiming.FetchCycles(0x02058E80u, 5, true);
            // (R5 + 7) × 8 equals 0x38 + R7, the slot from the call just made.
            ctx.R0 = ctx.R5 + 7u;
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = ctx.R0 << 3;
            ctx.R3 = Loads.Word(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058F20u);
            ctx.R2 = 0xC1FFFFFFu;
            ctx.R5 = ctx.R5 + 1;
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R2 = ctx.R2 | ctx.R6;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            {
                var a = ctx.R5;
                uint b = 3u;
                uint c = a - b;
                // Signed compare of R5 with 3; N != V means R5 < 3, so the body runs for R5 = 0,
                // 1, 2 and exits when R5 reaches 3.
                ctx.N = (int)c < 0; ctx.V = ((int)((a ^ b) & (a ^ c)) < 0);
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058E46u, true);
                goto block_02058E46;
            }
            // Cycle cost of the straight-line remainder up to the final call is charged here in
            // one sum.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02058E80u, 0xB, true) + CPUTiming.FetchCycles(0x02058EA0u, 0x10, true) + CPUTiming.FetchCycles(0x02058EC0u, 0x10, true) + CPUTiming.FetchCycles(0x02058EE0u, 0x10, true) + CPUTiming.FetchCycles(0x02058F00u, 0xD, true);
            ctx.R3 = Loads.Word(ctx.R4 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058F24u);
            // 0xFE00FF00 keeps bits 8–15 and 25–31, so the bits 25–29 field set in the loop
            // survives the writes that follow.
            ctx.R1 = 0xFE00FF00u;
            ctx.R0 = Loads.Word(ctx.R3);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058F28u);
            ctx.R7 = 0x600078;
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R0 = 0x88;
            ctx.R0 = ctx.R0 | ctx.R2;
            // Slot 0x00 gets low byte 0x88 with bits 16–24 cleared.
            Memory.Write32(ctx.R3, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058F2Cu);
            ctx.R6 = 0xA00078;
            ctx.R2 = Loads.Word(ctx.R0 + 0x20);
            ctx.R3 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058F30u);
            ctx.R2 = 0x200078;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R12 = ctx.R2;
            ctx.R2 = ctx.R2 | ctx.R3;
            // Slot 0x20 gets 0x200078; R12 keeps that value so 0x38 can later get 0x200078 + 0x18
            // = 0x200090.
            Memory.Write32(ctx.R0 + 0x20, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R2 = Loads.Word(ctx.R0 + 0x28);
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R2 = ctx.R2 | ctx.R7;
            Memory.Write32(ctx.R0 + 0x28, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // 0x600078 was just written to slot 0x28; R7 now becomes 0x600090 for slot 0x40.
            ctx.R7 = ctx.R7 + 0x18;
            ctx.R2 = Loads.Word(ctx.R0 + 0x30);
            ctx.R2 = ctx.R2 & ctx.R1;
            ctx.R2 = ctx.R2 | ctx.R6;
            Memory.Write32(ctx.R0 + 0x30, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // 0xA00078 was written to slot 0x30; R6 now becomes 0xA00090 for slot 0x48.
            ctx.R6 = ctx.R6 + 0x18;
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            ctx.R3 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058F34u);
            ctx.R2 = 0x00E00088;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R2;
            Memory.Write32(ctx.R0 + 8, ctx.R3);
            ctx.R5 = Loads.Word(ctx.R4 + 4);
            // 0xE00088 was written to slot 0x08; R2 becomes 0xE000A0 for slot 0x18, written last.
            ctx.R2 = ctx.R2 + 0x18;
            ctx.R0 = Loads.Word(ctx.R5 + 0x10);
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R0 = 0xA0;
            // Slot 0x10 gets only low byte 0xA0, with bits 16–24 cleared by the mask.
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32(ctx.R5 + 0x10, ctx.R0);
            ctx.R5 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Word(ctx.R5 + 0x38);
            ctx.R3 = ctx.R0;
            ctx.R0 = ctx.R12;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R0 = ctx.R0 + 0x18;
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32(ctx.R5 + 0x38, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R3 = Loads.Word(ctx.R0 + 0x40);
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R7;
            Memory.Write32(ctx.R0 + 0x40, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            ctx.R3 = Loads.Word(ctx.R0 + 0x48);
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R3 = ctx.R3 | ctx.R6;
            Memory.Write32(ctx.R0 + 0x48, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R4 + 4);
            ctx.R0 = Loads.Word(ctx.R3 + 0x18);
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32(ctx.R3 + 0x18, ctx.R0);
            {
                var a = ctx.R4; var b = 0u;
                uint c = a + b;
                // Adding zero copies the object pointer into R0 with C and V cleared; the move
                // below sets N and Z, so FUN_02058AB4 receives R0 = object and R1 = 0.
                ctx.C = c < a; ctx.V = ((int)((a ^ c) & (b ^ c)) < 0);
                ctx.R0 = c;
            }
            {
                var val = 0u;
                ctx.N = (int)val < 0; ctx.Z = val == 0;
                ctx.R1 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058AB4u, true);
            {
                ctx.R14 = 0x02058F1Bu;
                Recomp.PushActiveCall(0x02058F1Au);
                Funcs.FUN_02058AB4(ctx);
                Recomp.PopActiveCall();
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02058F1Au)) return;
        resume_02058F1A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02058F00u, 2, true);
            // Drops the 16-byte locals so R13 points at the six saved words again.
            ctx.R13 = ctx.R13 + 16u;
            uint __retAddr = ctx.R13;
            uint loaded;
            {
                var __addr = __retAddr;
                ctx.R3 = Memory.Read32(__addr);
                ctx.R4 = Memory.Read32(__addr + 4);
                ctx.R5 = Memory.Read32(__addr + 8);
                ctx.R6 = Memory.Read32(__addr + 12);
                ctx.R7 = Memory.Read32(__addr + 16);
                loaded = Memory.Read32(__addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                // 24 bytes for the six popped words, putting R13 back where it was on entry.
                ctx.R13 = __retAddr + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(loaded, (loaded & 1) != 0);
            }
            // A popped address other than the entry return address has to be routed elsewhere
            // instead of simply returning.
            if ((loaded & 0xFFFFFFFEu) != __returnAddr)
            {
                switch (loaded & 0xFFFFFFFEu)
                {
                    // The loop head is the one in-method address that can still be reached this
                    // way.
                    case 0x02058E46: goto block_02058E46;
                }
                // Any other target inside this method's range has no label to go to, so it is
                // reported through Recomp.JumpError.
                if ((loaded & 0xFFFFFFFEu) >= 0x02058DDEu && (loaded & 0xFFFFFFFEu) < 0x02058F38u)
                    throw Recomp.JumpError("FUN_02058DDC", 0x02058F1Cu, loaded);
                // R14 is captured before IndirectJump runs, and TailJump then receives it together
                // with the entry return address.
                var __returnTarget = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loaded);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, __returnAddr);
            }
            // Bit 5 of CPSR is taken from bit 0 of the popped return address; the other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((loaded & 1u) << 5), 0xFF);
        }
    }
}
