/*
 * Runs two guest-CPU routines on a RecompContext register file. Each block, call and branch adds
 * to Scheduler.Cycles, and Recomp.HandleEvents runs whenever the count reaches
 * Scheduler.NextEvent. Both methods use the same frame pattern: they save registers to guest
 * memory through R13 and call other Funcs methods with the guest link register set. On exit they
 * pop a saved address, which either ends the method, re-enters one of its own labels, or goes to
 * Recomp.IndirectJump. FUN_02093A90 copies a zero-terminated byte string into a 16-byte stack
 * buffer and passes it on with a value derived from an earlier call, while FUN_02093ADC scans a
 * table of 6-byte entries for a halfword key. A pending resume address jumps straight to its
 * label, and after each call an unwinding callee makes the method return unless TryResumeAt
 * accepts that call's address.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as a pointer whose word at offset 20 is passed on, R1 as a value for the second
        /// call and R2 as a zero-terminated byte string; returns in R0 either the result of
        /// FUN_0201E94C or 0xFFFFFFFF when the second call's result plus 64 wraps to zero.
        /// </summary>
        public static void FUN_02093A90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02093A90u); // FUN_02093A90
            // Caller's return address with bit 0 cleared; the epilogue compares the popped address
            // against it to tell a plain return from a jump.
            uint default_ret = ctx.R14 & ~1u;
            // When a resume is pending, the first address TakePendingResume accepts selects the
            // label to continue at, skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02093A9E)) goto resume_L0;
                if (Recomp.TakePendingResume(0x02093AA4)) goto resume_L1;
                if (Recomp.TakePendingResume(0x02093AB2)) goto resume_L2;
                if (Recomp.TakePendingResume(0x02093AB8)) goto L_L3;
                if (Recomp.TakePendingResume(0x02093AC0)) goto L_L4;
                if (Recomp.TakePendingResume(0x02093AD2)) goto resume_L5;
                if (Recomp.TakePendingResume(0x02093AD4)) goto L_L6;
                if (Recomp.TakePendingResume(0x02093AD8)) goto L_L7;
            }
            // Instruction fetch cost is charged before the event check, so a due event runs before
            // any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093A80, 7, true);
            Recomp.NoteBlock(ctx, 0x02093A90u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093A90u);
            // Saves R4, R5, R6 and the link register in a 16-byte frame, then reserves 16 more
            // bytes as the string buffer; SequentialSaving is subtracted to account for the four
            // consecutive stores.
            uint addr_L0 = ctx.R13;
            ctx.R13 = addr_L0 - 16;
            Memory.Write32(ctx.R13, (uint)ctx.R4);
            Memory.Write32(ctx.R13 + 4, (uint)ctx.R5);
            Memory.Write32(ctx.R13 + 8, (uint)ctx.R6);
            Memory.Write32(ctx.R13 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            ctx.R13 -= 16;
            // R0 is replaced by the word at offset 20 of what it pointed to and becomes the
            // argument for FUN_0201EA2C, while R1 is kept in R4 for the next call.
            ctx.R0 = Loads.Word(ctx.R0 + 20u);
            ctx.R4 = (uint)ctx.R1;
            // Moving R2 into R5 by adding zero sets N and Z from the value, and C and V always
            // come out false.
            uint op_L0 = (uint)ctx.R2;
            uint op2_L0 = 0u;
            uint result_L0 = op_L0 + op2_L0;
            ctx.N = ((int)result_L0) < 0;
            ctx.Z = result_L0 == 0;
            ctx.C = result_L0 < op_L0;
            ctx.V = (((op_L0) ^ result_L0) & ((op2_L0) ^ result_L0)) >> 31 != 0u;
            ctx.R5 = (uint)result_L0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA2C, true);
            // The link register gets the address after the call with bit 0 set; PushActiveCall
            // records the same address without it.
            ctx.R14 = 0x02093A9Fu;
            Recomp.PushActiveCall(0x02093A9Eu);
            Funcs.FUN_0201EA2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093A9Eu)) return;
        resume_L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093A80, 1, true) + CPUTiming.FetchCycles(0x02093AA0, 2, true);
            // Passes the saved R1 value to FUN_0202E8F0; R0 still holds whatever FUN_0201EA2C left
            // there.
            uint op_L1 = (uint)ctx.R4;
            uint op2_L1 = 0u;
            uint result_L1 = op_L1 + op2_L1;
            ctx.N = ((int)result_L1) < 0;
            ctx.Z = result_L1 == 0;
            ctx.C = result_L1 < op_L1;
            ctx.V = (((op_L1) ^ result_L1) & ((op2_L1) ^ result_L1)) >> 31 != 0u;
            ctx.R1 = (uint)result_L1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8F0, true);
            ctx.R14 = 0x02093AA5u;
            Recomp.PushActiveCall(0x02093AA4u);
            Funcs.FUN_0202E8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093AA4u)) return;
        resume_L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AA0, 7, true);
            // R6 keeps the FUN_0202E8F0 result; R0 and R4 both point at the 16-byte buffer, and
            // FUN_01FF98E8 is called with that pointer, 0 and 16.
            ctx.R4 = ctx.R13;
            ctx.R6 = ctx.R0;
            uint op_L2 = (uint)ctx.R4;
            uint op2_L2 = 0u;
            uint result_L2 = op_L2 + op2_L2;
            ctx.C = result_L2 < op_L2;
            ctx.V = (((op_L2) ^ result_L2) & ((op2_L2) ^ result_L2)) >> 31 != 0u;
            ctx.R0 = (uint)result_L2;
            ctx.R1 = 0u;
            // N and Z are taken from the constant 16, so both are false.
            ctx.N = ((int)16u) < 0;
            ctx.Z = 16u == 0;
            ctx.R2 = 16u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x02093AB3u;
            Recomp.PushActiveCall(0x02093AB2u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093AB2u)) return;
        resume_L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AA0, 3, true);
            // R1 and R0 become the zero offsets for the loop's indexed byte loads; the loop is
            // entered at its test.
            ctx.R1 = 0u;
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093AC0, true);
            goto L_L4;
        // Loop body copies the byte at R5 to R4 and advances both; for the string "ab" it writes
        // 'a' then 'b', and the zero byte itself is not copied.
        L_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AA0, 4, true);
            // Each iteration re-runs the event check, so scheduled events can run between copied
            // bytes.
            Recomp.NoteBlock(ctx, 0x02093AB8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093AB8u);
            // The byte is sign-extended on load, but only its low 8 bits are stored, so the copy
            // is byte for byte.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R1);
            ctx.R5 = ctx.R5 + 1;
            Memory.Write8(ctx.R4, (byte)(byte)ctx.R2);
            ctx.R4 = ctx.R4 + 1;
        L_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AC0, 3, true);
            // Loop test: a zero byte ends the copy; any other byte, including values at or above
            // 0x80 that load as negative, continues it.
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            uint op_L3 = (uint)ctx.R2;
            ctx.Z = op_L3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093AB8, true);
                goto L_L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AC0, 2, true);
            // Adds 64 to the FUN_0202E8F0 result in R6; only 0xFFFFFFC0 wraps the sum to zero,
            // which selects the path returning 0xFFFFFFFF.
            uint op_L4 = (uint)ctx.R6;
            uint op2_L4 = 64u;
            uint result_L4 = op_L4 + op2_L4;
            ctx.Z = result_L4 == 0;
            ctx.C = result_L4 < op_L4;
            ctx.V = (((op_L4) ^ result_L4) & ((op2_L4) ^ result_L4)) >> 31 != 0u;
            ctx.R6 = (uint)result_L4;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093AD4, true);
                goto L_L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AC0, 4, true);
            // Calls FUN_0201E94C with the adjusted value in R0 and the filled buffer in R1; its R0
            // is returned unchanged.
            uint op_L5 = (uint)ctx.R6;
            uint op2_L5 = 0u;
            uint result_L5 = op_L5 + op2_L5;
            ctx.N = ((int)result_L5) < 0;
            ctx.Z = result_L5 == 0;
            ctx.C = result_L5 < op_L5;
            ctx.V = (((op_L5) ^ result_L5) & ((op2_L5) ^ result_L5)) >> 31 != 0u;
            ctx.R0 = (uint)result_L5;
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E94C, true);
            ctx.R14 = 0x02093AD3u;
            Recomp.PushActiveCall(0x02093AD2u);
            Funcs.FUN_0201E94C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093AD2u)) return;
        resume_L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093AD8, true);
            goto L_L7;
        // R0 becomes ~0, that is 0xFFFFFFFF.
        L_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AC0, 2, true);
            ctx.R0 = 0u;
            uint result_L6 = ~ctx.R0;
            ctx.N = ((int)result_L6) < 0;
            ctx.Z = result_L6 == 0;
            ctx.R0 = (uint)result_L6;
        // Drops the 16-byte buffer, restores R4 to R6 and pops the saved link register value into
        // val_L0 rather than a register.
        L_L7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093AC0, 2, true);
            ctx.R13 = ctx.R13 + 16;
            uint ctr_L0 = ctx.R13;
            uint addr_L1 = ctr_L0;
            ctx.R4 = Memory.Read32(addr_L1);
            ctx.R5 = Memory.Read32(addr_L1 + 4);
            ctx.R6 = Memory.Read32(addr_L1 + 8);
            uint val_L0 = Memory.Read32(addr_L1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctr_L0, 4, false);
            ctx.R13 = ctr_L0 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(val_L0, (val_L0 & 1) != 0);
            // A popped address equal to the caller's return address is a normal return;
            // return_label then copies its bit 0 into CPSR bit 5, the Thumb state bit.
            if ((val_L0 & 0xFFFFFFFE) == default_ret)
                goto return_label;
            // Addresses of this method's own labels re-enter it directly.
            switch(val_L0 & 0xFFFFFFFE)
            {
                case 0x02093AB8: goto L_L3;
                case 0x02093AC0: goto L_L4;
                case 0x02093AD4: goto L_L6;
                case 0x02093AD8: goto L_L7;
            }
            // Unsigned subtraction makes this a range test for 0x02093A92 up to but not including
            // 0x02093ADC, the next method's entry, since lower addresses wrap to large values; an
            // unlabelled address inside raises a jump error, anything outside goes through
            // IndirectJump and TailJump.
            if ((val_L0 & 0xFFFFFFFE) - 0x02093A92u < 74u)
                throw Recomp.JumpError("FUN_02093A90", 0x02093ADAu, val_L0);
            uint return_addr = ctx.R14;
            Recomp.IndirectJump(ctx, val_L0);
            Recomp.TailJump(ctx, return_addr, default_ret);
        return_label:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_L0 & 1) << 5), 255);
        }

        /// <summary>
        /// Takes R0 as a pointer to a halfword, R1 as the destination for two halfwords and R2 as a
        /// pointer that is passed on or written as a byte; returns 1 in R0 when the table scan
        /// stops on a matching entry and 0 when it reaches the terminator.
        /// </summary>
        public static void FUN_02093ADC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02093ADCu); // FUN_02093ADC
            uint default_ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02093AF4)) goto resume_L0;
                if (Recomp.TakePendingResume(0x02093AFC)) goto resume_L1;
                if (Recomp.TakePendingResume(0x02093B06)) goto L_L2;
                if (Recomp.TakePendingResume(0x02093B0E)) goto L_L3;
                if (Recomp.TakePendingResume(0x02093B2E)) goto L_L4;
                if (Recomp.TakePendingResume(0x02093B44)) goto resume_L5;
                if (Recomp.TakePendingResume(0x02093B46)) goto L_L6;
                if (Recomp.TakePendingResume(0x02093B4E)) goto resume_L7;
                if (Recomp.TakePendingResume(0x02093B52)) goto L_L8;
                if (Recomp.TakePendingResume(0x02093B54)) goto L_L9;
                if (Recomp.TakePendingResume(0x02093B68)) goto L_L10;
                if (Recomp.TakePendingResume(0x02093B74)) goto L_L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AC0, 2, true) + CPUTiming.FetchCycles(0x02093AE0, 10, true);
            Recomp.NoteBlock(ctx, 0x02093ADCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093ADCu);
            // Saves R4 to R7 and the link register in 20 bytes, then reserves 132: SP+0 to SP+8
            // hold stack arguments for FUN_02093B88, SP+12 the incoming R0, SP+16 a halfword
            // cleared to zero, and SP+20 onward a buffer whose address is passed to FUN_02093820.
            uint addr_L0 = ctx.R13;
            ctx.R13 = addr_L0 - 20;
            Memory.Write32(ctx.R13, (uint)ctx.R4);
            Memory.Write32(ctx.R13 + 4, (uint)ctx.R5);
            Memory.Write32(ctx.R13 + 8, (uint)ctx.R6);
            Memory.Write32(ctx.R13 + 12, (uint)ctx.R7);
            Memory.Write32(ctx.R13 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, true);
            ctx.R13 -= 132;
            Memory.Write32(ctx.R13 + 12, (uint)ctx.R0);
            ctx.R4 = 0u;
            ctx.R0 = ctx.R13 + 16;
            Memory.Write16(ctx.R0, (ushort)(ctx.R4));
            // Reloads the incoming R0 and reads the halfword it points to as the argument for
            // FUN_02087918.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R5 = (uint)ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint op_L0 = (uint)ctx.R2;
            uint op2_L0 = 0u;
            uint result_L0 = op_L0 + op2_L0;
            ctx.N = ((int)result_L0) < 0;
            ctx.Z = result_L0 == 0;
            ctx.C = result_L0 < op_L0;
            ctx.V = (((op_L0) ^ result_L0) & ((op2_L0) ^ result_L0)) >> 31 != 0u;
            ctx.R6 = (uint)result_L0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087918, true);
            ctx.R14 = 0x02093AF5u;
            Recomp.PushActiveCall(0x02093AF4u);
            Funcs.FUN_02087918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093AF4u)) return;
        resume_L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AE0, 4, true);
            // The FUN_02087918 result goes to R1 and the buffer address to R0 for FUN_02093820.
            uint op_L1 = (uint)ctx.R0;
            uint op2_L1 = 0u;
            uint result_L1 = op_L1 + op2_L1;
            ctx.N = ((int)result_L1) < 0;
            ctx.Z = result_L1 == 0;
            ctx.C = result_L1 < op_L1;
            ctx.V = (((op_L1) ^ result_L1) & ((op2_L1) ^ result_L1)) >> 31 != 0u;
            ctx.R1 = (uint)result_L1;
            ctx.R0 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093820, true);
            ctx.R14 = 0x02093AFDu;
            Recomp.PushActiveCall(0x02093AFCu);
            Funcs.FUN_02093820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093AFCu)) return;
        resume_L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093AE0, 2, true) + CPUTiming.FetchCycles(0x02093B00, 2, true);
            // Compares the word at SP+128 with R4 minus 2; when they differ R4 is pointed at the
            // buffer, otherwise R4 keeps its value. The key is the signed halfword at R4 + 2.
            ctx.R1 = Loads.Word(ctx.R13 + 128u);
            ctx.R0 = ctx.R4 - 2u;
            uint op_L2 = ctx.R1;
            uint op2_L2 = ctx.R0;
            uint result_L2 = op_L2 - op2_L2;
            ctx.Z = result_L2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B06, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B00, 1, true);
                ctx.R4 = ctx.R13 + 20;
            }
        L_L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B00, 4, true);
            // R1 is the entry index, starting at 0; R2 holds the key.
            ctx.R0 = 2u;
            ctx.R1 = 0u;
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B54, true);
            goto L_L9;
        // The scan loop re-checks events here; a key that differs from the entry's first field
        // moves on to the next index.
        L_L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B00, 2, true);
            Recomp.NoteBlock(ctx, 0x02093B0Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093B0Eu);
            uint op_L3 = (uint)ctx.R2;
            uint op2_L3 = (uint)ctx.R3;
            uint result_L3 = op_L3 - op2_L3;
            ctx.Z = result_L3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B52, true);
                goto L_L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B00, 7, true) + CPUTiming.FetchCycles(0x02093B20, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093B78);
            // On a match, the entry's halfwords 2 and 4 bytes past the table base used at L_L9 are
            // stored to R5[0] and R5[2]; each constant load is charged as a word read.
            ctx.R0 = 34635938u;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R4);
            Memory.Write16(ctx.R5, (ushort)(ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093B7C);
            ctx.R0 = 34635940u;
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R4);
            Memory.Write16(ctx.R5 + 2, (ushort)(ctx.R0));
            // If the first stored halfword is nonzero, or it is zero and the second is nonzero,
            // FUN_02093B88 is called; only when both are zero does L_L6 run instead.
            ctx.R0 = 0u;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint op_L4 = (uint)ctx.R0;
            ctx.Z = op_L4 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B2E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B20, 4, true);
                ctx.R0 = 2u;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                uint op_L5 = (uint)ctx.R0;
                uint op2_L5 = 0u;
                uint result_L5 = op_L5 - op2_L5;
                ctx.N = ((int)result_L5) < 0;
                ctx.Z = result_L5 == 0;
                ctx.C = op_L5 >= op2_L5;
                ctx.V = (((op_L5) ^ (op2_L5)) & ((op_L5) ^ (result_L5))) >> 31 != 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B46, true);
                    goto L_L6;
                }
            }
        L_L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B20, 9, true) + CPUTiming.FetchCycles(0x02093B40, 2, true);
            // Stack arguments for FUN_02093B88 are R6, 0 and 2; register arguments are the
            // incoming R0, the zeroed halfword at SP+16, R5, and 2 shifted left by 11, which is
            // 4096.
            Memory.Write32(ctx.R13 + 0, ctx.R6);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R3 = 2u;
            Memory.Write32(ctx.R13 + 8, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R1 = ctx.R13 + 16;
            uint op_L6 = (uint)ctx.R5;
            uint op2_L6 = 0u;
            uint result_L6 = op_L6 + op2_L6;
            ctx.V = (((op_L6) ^ result_L6) & ((op2_L6) ^ result_L6)) >> 31 != 0u;
            ctx.R2 = (uint)result_L6;
            uint op_L7 = (uint)ctx.R3;
            uint result_L7 = op_L7 << 11;
            ctx.N = ((int)result_L7) < 0;
            ctx.Z = result_L7 == 0;
            // C takes bit 21 of the value before the shift, which for 2 is 0.
            ctx.C = (((op_L7) >> (32 - 11)) & 1) != 0;
            ctx.R3 = (uint)result_L7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B88, true);
            ctx.R14 = 0x02093B45u;
            Recomp.PushActiveCall(0x02093B44u);
            Funcs.FUN_02093B88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093B44u)) return;
        resume_L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B68, true);
            goto L_L10;
        // Loads the word at offset 24 from a fixed address, passes it to FUN_020940CC and stores
        // the low byte of the result at R6.
        L_L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B40, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093B80);
            ctx.R0 = 35288364u;
            ctx.R0 = Loads.Word(ctx.R0 + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020940CC, true);
            ctx.R14 = 0x02093B4Fu;
            Recomp.PushActiveCall(0x02093B4Eu);
            Funcs.FUN_020940CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093B4Eu)) return;
        resume_L7:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B40, 2, true);
            Memory.Write8(ctx.R6, (byte)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B68, true);
            goto L_L10;
        L_L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B40, 1, true);
            ctx.R1 = ctx.R1 + 1;
        L_L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B40, 6, true) + CPUTiming.FetchCycles(0x02093B60, 4, true);
            // Entries are 6 bytes, so index i starts at the table base plus 6 * i; for index 3 the
            // first field is read 18 bytes past the base, and R7 keeps that entry's address.
            ctx.R0 = 6u;
            ctx.R4 = (uint)ctx.R1;
            uint op_L8 = (uint)ctx.R0;
            uint op2_L8 = (uint)ctx.R4;
            uint result_L8 = op_L8 * op2_L8;
            ctx.R4 = (uint)result_L8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02093B84);
            ctx.R0 = 34635936u;
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R4);
            ctx.R7 = ctx.R0 + ctx.R4;
            // A first field of 0xFFFF loads sign-extended as 0xFFFFFFFF, equal to ~0, and ends the
            // table; any other value goes to the key comparison.
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            uint op_L9 = (uint)ctx.R3;
            uint op2_L9 = (uint)ctx.R0;
            uint result_L9 = op_L9 - op2_L9;
            ctx.Z = result_L9 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B0E, true);
                goto L_L3;
            }
        // R0 is zeroed before the test, so an entry at R7 whose first field is -1 returns 0, and
        // any other entry returns 1; R7 is where the scan stopped.
        L_L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B60, 5, true);
            ctx.R0 = 0u;
            ctx.R2 = Loads.SignedHalfword(ctx.R7 + ctx.R0);
            ctx.R1 = ctx.R0 - 1u;
            uint op_L10 = (uint)ctx.R2;
            uint op2_L10 = (uint)ctx.R1;
            uint result_L10 = op_L10 - op2_L10;
            ctx.N = ((int)result_L10) < 0;
            ctx.Z = result_L10 == 0;
            ctx.C = op_L10 >= op2_L10;
            ctx.V = (((op_L10) ^ (op2_L10)) & ((op_L10) ^ (result_L10))) >> 31 != 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093B74, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093B60, 1, true);
                uint result_L11 = 1u;
                ctx.N = ((int)result_L11) < 0;
                ctx.Z = result_L11 == 0;
                ctx.R0 = (uint)result_L11;
            }
        L_L11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093B60, 2, true);
            // Drops the 132-byte frame, restores R4 to R7 and pops the return address as
            // FUN_02093A90 does.
            ctx.R13 = ctx.R13 + 132;
            uint ctr_L1 = ctx.R13;
            uint addr_L1 = ctr_L1;
            ctx.R4 = Memory.Read32(addr_L1);
            ctx.R5 = Memory.Read32(addr_L1 + 4);
            ctx.R6 = Memory.Read32(addr_L1 + 8);
            ctx.R7 = Memory.Read32(addr_L1 + 12);
            uint val_L0 = Memory.Read32(addr_L1 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctr_L1, 5, false);
            ctx.R13 = ctr_L1 + 20;
            // The jump cost depends on bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(val_L0, (val_L0 & 1) != 0);
            if ((val_L0 & 0xFFFFFFFE) == default_ret)
                goto return_label_1;
            switch(val_L0 & 0xFFFFFFFE)
            {
                case 0x02093B06: goto L_L2;
                case 0x02093B0E: goto L_L3;
                case 0x02093B2E: goto L_L4;
                case 0x02093B46: goto L_L6;
                case 0x02093B52: goto L_L8;
                case 0x02093B54: goto L_L9;
                case 0x02093B68: goto L_L10;
                case 0x02093B74: goto L_L11;
            }
            // Range test covers 0x02093ADE up to but not including 0x02093B88, the entry of
            // FUN_02093B88; an unlabelled address inside raises a jump error.
            if ((val_L0 & 0xFFFFFFFE) - 0x02093ADEu < 170u)
                throw Recomp.JumpError("FUN_02093ADC", 0x02093B76u, val_L0);
            uint return_addr = ctx.R14;
            Recomp.IndirectJump(ctx, val_L0);
            Recomp.TailJump(ctx, return_addr, default_ret);
        return_label_1:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_L0 & 1) << 5), 255);
        }
    }
}
