/*
 * Three Thumb routines that work on a byte string whose address arrives in r0. Each runs against
 * the shared RecompContext registers, the emulated memory and the scheduler's Cycles counter.
 * FUN_0202D204 walks forward to the first zero byte and rewrites bytes in place: 92 becomes 47,
 * and bytes 97 to 122 are lowered by 32. It returns the start address. FUN_0202D23C and
 * FUN_0202D264 first build an end address from FUN_0200FD20 results, then scan backward: the first
 * for byte 92 or 47, returning the address just past it; the second for byte 46, returning its
 * address or 0. Each charges cycles per block, services due events at entry and at each loop head,
 * and can be re-entered mid-body through its pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_0202d204
        public static void FUN_0202D204(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202D204);
            // retPc is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped address against it to decide whether this is a normal return.
            uint retPc = ctx.R14 & ~1u;
            // When the runtime is restoring a suspended call chain, control jumps straight to the
            // label for the pending address, skipping the prologue and its stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202D210)) goto Resume_0x202D210;
                if (Recomp.TakePendingResume(0x202D21A)) goto Resume_0x202D21A;
                if (Recomp.TakePendingResume(0x202D220)) goto Resume_0x202D220;
                if (Recomp.TakePendingResume(0x202D22E)) goto Resume_0x202D22E;
                if (Recomp.TakePendingResume(0x202D230)) goto Resume_0x202D230;
            }
            // The prologue's fetch cost is added before the event check, so an event that falls
            // due within this block is handled before the body runs.
            Cycles += (long)CPUTiming.FetchCycles(0x202D200, 4, true);
            Recomp.NoteBlock(ctx, 0x202D204);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x202D204);
            {
                // push { r3, r4, r5, lr }
                uint var_R13_1 = ctx.R13;
                // r3, r4, r5 and lr are stored at ascending addresses from sp-16. The savings for
                // the sequential 4-word burst are then subtracted, and sp is lowered only after
                // all four writes.
                uint temp_PC_0 = var_R13_1 - 0x10;
                Write32(temp_PC_0, ctx.R3);
                Write32(temp_PC_0 + 4, ctx.R4);
                Write32(temp_PC_0 + 8, ctx.R5);
                Write32(temp_PC_0 + 12, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(temp_PC_0, 4, true);

                ctx.R13 = var_R13_1 - 0x10;
            }
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // cmp r1, #0
            {
                // Subtracting zero leaves N and Z reflecting r1, C always true and V always false.
                // Only Z is read next, so any nonzero r1 selects the call.
                uint var_R1_1 = ctx.R1;
                uint var_AluRes_0 = 0U;
                uint var_Res_0 = var_R1_1 - var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_R1_1 >= var_AluRes_0;
                    bool cond_V = (int)((var_R1_1 ^ var_AluRes_0) & (var_R1_1 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                    ctx.V = cond_V;
                }
            }
            // beq
            if (ctx.Z)
            {
                // When r1 is zero the call is skipped and only the branch cost is charged.
                Cycles += (long)CPUTiming.JumpCycles(0x202D210, true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(0x202D200, 2, true);
                // bl FUN_0200FD34
                Cycles += (long)CPUTiming.JumpCycles(0x200FD34, true);
                // Bit 0 of the return address marks Thumb state. PushActiveCall and PopActiveCall
                // bracket the call so an unwind can name this site; if unwinding is under way and
                // cannot resume at 0x202D210, the method returns at once. The value FUN_0200FD34
                // leaves in r0 is discarded, because 0x202D210 resets r0.
                ctx.R14 = 0x202D211;
                Recomp.PushActiveCall(0x202D210);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202D210)) return;
            }

            // Loop setup: r5 is the moving cursor, starting from the address kept in r4. r3 holds
            // the replacement byte 47. r0 and r1 stay 0, so both [r5, r0] and [r5, r1] address the
            // byte under the cursor.
            Resume_0x202D210:
            Cycles += (long)CPUTiming.FetchCycles(0x202D200, 5, true);
            // mov r5, r4
            ctx.R5 = ctx.R4;
            // mov r3, #47
            ctx.R3 = 47U;
            // mov r1, #0
            ctx.R1 = 0U;
            // mov r0, #0
            ctx.R0 = 0U;
            // b
            Cycles += (long)CPUTiming.JumpCycles(0x202D230, true);
            goto Resume_0x202D230;

            // Loop body head. It is reached after the test at 0x202D230 found a nonzero byte in
            // r2, and it services due events on every iteration.
            Resume_0x202D21A:
            Cycles += (long)CPUTiming.FetchCycles(0x202D200, 2, true);
            Recomp.NoteBlock(ctx, 0x202D21A);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x202D21A);
            // cmp r2, #92
            {
                // Only Z is updated. A byte equal to 92 is overwritten with 47 in memory, but r2
                // still holds 92, so the range test below skips that byte.
                uint var_Res_0 = ctx.R2 - 92U;
                ctx.Z = var_Res_0 == 0;
            }
            // bne
            if (!ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(0x202D220, true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(0x202D200, 1, true);
                // strb r3, [r5]
                Write8(ctx.R5, (byte)ctx.R3);
            }

            Resume_0x202D220:
            Cycles += (long)CPUTiming.FetchCycles(0x202D220, 2, true);
            // cmp r2, #97
            {
                // Signed compare with 97. Bytes 128 to 255 are sign-extended to negative values by
                // ldrsb, so they count as below 97 and are left unchanged.
                uint var_R2_1 = ctx.R2;
                uint var_AluRes_0 = 97U;
                uint var_Res_0 = var_R2_1 - var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_V = (int)((var_R2_1 ^ var_AluRes_0) & (var_R2_1 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.V = cond_V;
                }
            }
            // blt
            if (ctx.N != ctx.V)
            {
                Cycles += (long)CPUTiming.JumpCycles(0x202D22E, true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(0x202D220, 2, true);
                // cmp r2, #122
                {
                    // Only bytes 97 to 122 inclusive reach the rewrite. bgt (Z clear and N equal
                    // to V) skips anything above 122.
                    uint var_R2_1 = ctx.R2;
                    uint var_AluRes_0 = 122U;
                    uint var_Res_0 = var_R2_1 - var_AluRes_0;
                    {
                        bool cond_N = (int)var_Res_0 < 0;
                        bool cond_Z = var_Res_0 == 0;
                        bool cond_V = (int)((var_R2_1 ^ var_AluRes_0) & (var_R2_1 ^ var_Res_0)) < 0;
                        ctx.N = cond_N;
                        ctx.Z = cond_Z;
                        ctx.V = cond_V;
                    }
                }
                // bgt
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Cycles += (long)CPUTiming.JumpCycles(0x202D22E, true);
                }
                else
                {
                    // The byte is re-read from memory rather than taken from r2, lowered by 32,
                    // and its low 8 bits stored back; for example, 98 becomes 66.
                    Cycles += (long)CPUTiming.FetchCycles(0x202D220, 3, true);
                    // ldrsb r2, [r5, r1]
                    ctx.R2 = (uint)(sbyte)Read8(ctx.R5 + ctx.R1);
                    // sub r2, #32
                    ctx.R2 = ctx.R2 - 32U;
                    // strb r2, [r5]
                    Write8(ctx.R5, (byte)ctx.R2);
                }
            }

            // The cursor advances one byte after each examined byte, whether or not it was
            // rewritten.
            Resume_0x202D22E:
            Cycles += (long)CPUTiming.FetchCycles(0x202D220, 1, true);
            // add r5, #1
            ctx.R5 = ctx.R5 + 1U;

            // Loop test: the signed byte under the cursor is read, and a zero byte ends the walk.
            // For example, bytes 92, 98, 0 become 47, 66, 0, and the loop stops at the third byte.
            Resume_0x202D230:
            Cycles += (long)CPUTiming.FetchCycles(0x202D220, 3, true);
            // ldrsb r2, [r5, r0]
            ctx.R2 = (uint)(sbyte)Read8(ctx.R5 + ctx.R0);
            // cmp r2, #0
            ctx.Z = ctx.R2 == 0;
            // bne
            if (!ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(0x202D21A, true);
                goto Resume_0x202D21A;
            }
            // r0 receives the start address held in r4 as the return value. Adding zero leaves C
            // and V false.
            Cycles += 1 + (long)CPUTiming.FetchCycles(0x202D220, 2, true);
            // movs r0, r4
            {
                uint var_R4_1 = ctx.R4;
                uint var_AluRes_0 = 0U;
                uint var_Res_0 = var_R4_1 + var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_Res_0 < var_R4_1;
                    bool cond_V = (int)((var_R4_1 ^ var_Res_0) & (var_AluRes_0 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                    ctx.V = cond_V;
                    ctx.R0 = var_Res_0;
                }
            }
            // pop { r3, r4, r5, pc }
            uint var_addr_0 = ctx.R13;
            // r3 to r5 are restored from the frame and the saved lr is read as the target pc; sp
            // rises by 16 to undo the push.
            ctx.R3 = Read32(var_addr_0);
            ctx.R4 = Read32(var_addr_0 + 4);
            ctx.R5 = Read32(var_addr_0 + 8);
            uint temp_R14_0 = Read32(var_addr_0 + 12);
            Cycles -= (long)CPUTiming.SequentialSaving(var_addr_0, 4, false);
            ctx.R13 = var_addr_0 + 0x10;
            Cycles += (long)CPUTiming.JumpCycles(temp_R14_0, (temp_R14_0 & 1) != 0);
            uint temp_PC_1 = temp_R14_0;
            // A popped address equal to the caller's return address ends the call normally.
            if ((temp_PC_1 & ~1u) == retPc) goto Return;
            // A popped address that matches an internal label continues inside this body. Any
            // other address within the function's range has no label and raises JumpError.
            switch (temp_PC_1 & ~1u)
            {
                case 0x202D210:
                    goto Resume_0x202D210;
                case 0x202D21A:
                    goto Resume_0x202D21A;
                case 0x202D220:
                    goto Resume_0x202D220;
                case 0x202D22E:
                    goto Resume_0x202D22E;
                case 0x202D230:
                    goto Resume_0x202D230;
            }
            if ((temp_PC_1 & ~1u) >= 0x202D206 && (temp_PC_1 & ~1u) < 0x202D23A)
                throw Recomp.JumpError("FUN_0202D204", 0x202D238, temp_PC_1);
            // Addresses outside the function are dispatched through IndirectJump, and TailJump is
            // then given the lr value captured before that jump together with retPc.
            uint returnPC = ctx.R14;
            Recomp.IndirectJump(ctx, temp_PC_1);
            Recomp.TailJump(ctx, returnPC, retPc);
            // The CPSR T bit (0x20) is set from bit 0 of the popped address, so execution
            // continues in the state that address encodes.
            Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_R14_0 & 1) << 5), 0xFF);
        }

        // FUN_0202d23c
        public static void FUN_0202D23C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202D23C);
            // Same entry protocol as FUN_0202D204: retPc serves the return check, and the
            // pending-resume labels bypass the prologue.
            uint retPc = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202D244)) goto Resume_0x202D244;
                if (Recomp.TakePendingResume(0x202D24A)) goto Resume_0x202D24A;
                if (Recomp.TakePendingResume(0x202D24C)) goto Resume_0x202D24C;
                if (Recomp.TakePendingResume(0x202D25A)) goto Resume_0x202D25A;
                if (Recomp.TakePendingResume(0x202D260)) goto Resume_0x202D260;
            }
            // The four prologue instructions cross the 0x202D240 boundary, so two are charged
            // against each fetch group.
            Cycles += (long)CPUTiming.FetchCycles(0x202D220, 2, true) + (long)CPUTiming.FetchCycles(0x202D240, 2, true);
            Recomp.NoteBlock(ctx, 0x202D23C);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x202D23C);
            {
                // push { r4, lr }
                uint var_R13_1 = ctx.R13;
                uint temp_PC_0 = var_R13_1 - 0x8;
                Write32(temp_PC_0, ctx.R4);
                Write32(temp_PC_0 + 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(temp_PC_0, 2, true);

                ctx.R13 = var_R13_1 - 0x8;
            }
            // movs r4, r0
            {
                // r4 keeps the start address across the call. The flags set here are overwritten
                // before any test reads them.
                uint var_R0_1 = ctx.R0;
                uint var_AluRes_0 = 0U;
                uint var_Res_0 = var_R0_1 + var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_Res_0 < var_R0_1;
                    bool cond_V = (int)((var_R0_1 ^ var_Res_0) & (var_AluRes_0 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                    ctx.V = cond_V;
                    ctx.R4 = var_Res_0;
                }
            }
            // bl FUN_0200FD20
            Cycles += (long)CPUTiming.JumpCycles(0x200FD20, true);
            // FUN_0200FD20 is called with the start address still in r0. Its result in r0 is then
            // used as a byte offset from that start.
            ctx.R14 = 0x202D245;
            Recomp.PushActiveCall(0x202D244);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202D244)) return;

            // r2 = start + offset is the first byte examined. r0 is zeroed so that [r2, r0] reads
            // the byte at r2.
            Resume_0x202D244:
            Cycles += (long)CPUTiming.FetchCycles(0x202D240, 3, true);
            // add r2, r4, r0
            ctx.R2 = ctx.R4 + ctx.R0;
            // mov r0, #0
            ctx.R0 = 0U;
            // b
            Cycles += (long)CPUTiming.JumpCycles(0x202D24C, true);
            goto Resume_0x202D24C;

            // Loop step: the cursor moves back one byte, and due events are serviced on each
            // iteration.
            Resume_0x202D24A:
            Cycles += (long)CPUTiming.FetchCycles(0x202D240, 1, true);
            Recomp.NoteBlock(ctx, 0x202D24A);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x202D24A);
            // sub r2, #1
            ctx.R2 = ctx.R2 - 1U;

            Resume_0x202D24C:
            Cycles += (long)CPUTiming.FetchCycles(0x202D240, 3, true);
            // ldrsb r1, [r2, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R2 + ctx.R0);
            // cmp r1, #92
            {
                uint var_Res_0 = ctx.R1 - 92U;
                ctx.Z = var_Res_0 == 0;
            }
            // beq
            if (ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(0x202D25A, true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(0x202D240, 2, true);
                // cmp r1, #47
                {
                    uint var_Res_0 = ctx.R1 - 47U;
                    ctx.Z = var_Res_0 == 0;
                }
                // beq
                if (ctx.Z)
                {
                    Cycles += (long)CPUTiming.JumpCycles(0x202D25A, true);
                }
                else
                {
                    Cycles += (long)CPUTiming.FetchCycles(0x202D240, 2, true);
                    // cmp r4, r2
                    {
                        // Unsigned bls: while the start r4 is at or below the cursor r2, the scan
                        // keeps stepping back. It exits once r2 has dropped below r4.
                        uint var_R4_1 = ctx.R4;
                        uint var_AluRes_0 = ctx.R2;
                        uint var_Res_0 = var_R4_1 - var_AluRes_0;
                        {
                            bool cond_Z = var_Res_0 == 0;
                            bool cond_C = var_R4_1 >= var_AluRes_0;
                            ctx.Z = cond_Z;
                            ctx.C = cond_C;
                        }
                    }
                    // bls
                    if (!ctx.C || ctx.Z)
                    {
                        Cycles += (long)CPUTiming.JumpCycles(0x202D24A, true);
                        goto Resume_0x202D24A;
                    }
                }
            }

            Resume_0x202D25A:
            Cycles += (long)CPUTiming.FetchCycles(0x202D240, 2, true);
            // cmp r4, r2
            {
                // If r4 > r2, the cursor ended below the start and r4 is returned unchanged;
                // otherwise the result is one past the matched byte. Example: bytes 7, 47, 8, 9, 0
                // at P with offset 4 match at P+1, giving P+2. With no 92 or 47 anywhere, the
                // result is P.
                uint var_R4_1 = ctx.R4;
                uint var_AluRes_0 = ctx.R2;
                uint var_Res_0 = var_R4_1 - var_AluRes_0;
                {
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_R4_1 >= var_AluRes_0;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                }
            }
            // bhi
            if (ctx.C && !ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(0x202D260, true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(0x202D240, 1, true);
                // add r4, r2, #1
                ctx.R4 = ctx.R2 + 1U;
            }

            Resume_0x202D260:
            Cycles += 1 + (long)CPUTiming.FetchCycles(0x202D260, 2, true);
            // movs r0, r4
            {
                // The chosen address is returned in r0. Adding zero leaves C and V false.
                uint var_R4_1 = ctx.R4;
                uint var_AluRes_0 = 0U;
                uint var_Res_0 = var_R4_1 + var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_Res_0 < var_R4_1;
                    bool cond_V = (int)((var_R4_1 ^ var_Res_0) & (var_AluRes_0 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                    ctx.V = cond_V;
                    ctx.R0 = var_Res_0;
                }
            }
            // pop { r4, pc }
            uint var_addr_0 = ctx.R13;
            // r4 is restored, the saved lr is read as the target pc, and the 8-byte frame is
            // released.
            ctx.R4 = Read32(var_addr_0);
            uint temp_R14_0 = Read32(var_addr_0 + 4);
            Cycles -= (long)CPUTiming.SequentialSaving(var_addr_0, 2, false);
            ctx.R13 = var_addr_0 + 0x8;
            Cycles += (long)CPUTiming.JumpCycles(temp_R14_0, (temp_R14_0 & 1) != 0);
            uint temp_PC_1 = temp_R14_0;
            // Epilogue dispatch works as in FUN_0202D204: a normal return, internal labels, a
            // JumpError for other in-range addresses, or else IndirectJump with TailJump.
            if ((temp_PC_1 & ~1u) == retPc) goto Return;
            switch (temp_PC_1 & ~1u)
            {
                case 0x202D24A:
                    goto Resume_0x202D24A;
                case 0x202D24C:
                    goto Resume_0x202D24C;
                case 0x202D25A:
                    goto Resume_0x202D25A;
                case 0x202D260:
                    goto Resume_0x202D260;
            }
            if ((temp_PC_1 & ~1u) >= 0x202D23E && (temp_PC_1 & ~1u) < 0x202D264)
                throw Recomp.JumpError("FUN_0202D23C", 0x202D262, temp_PC_1);
            uint returnPC = ctx.R14;
            Recomp.IndirectJump(ctx, temp_PC_1);
            Recomp.TailJump(ctx, returnPC, retPc);
            Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_R14_0 & 1) << 5), 0xFF);
        }

        // FUN_0202d264
        public static void FUN_0202D264(RecompContext ctx)
        {
            Recomp.NoteEntry(0x202D264);
            // Same entry protocol as the other two routines.
            uint retPc = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x202D26C)) goto Resume_0x202D26C;
                if (Recomp.TakePendingResume(0x202D274)) goto Resume_0x202D274;
                if (Recomp.TakePendingResume(0x202D27A)) goto Resume_0x202D27A;
                if (Recomp.TakePendingResume(0x202D27C)) goto Resume_0x202D27C;
                if (Recomp.TakePendingResume(0x202D286)) goto Resume_0x202D286;
                if (Recomp.TakePendingResume(0x202D28C)) goto Resume_0x202D28C;
            }
            Cycles += (long)CPUTiming.FetchCycles(0x202D260, 4, true);
            Recomp.NoteBlock(ctx, 0x202D264);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x202D264);
            {
                // push { r3, r4, r5, lr }
                uint var_R13_1 = ctx.R13;
                uint temp_PC_0 = var_R13_1 - 0x10;
                Write32(temp_PC_0, ctx.R3);
                Write32(temp_PC_0 + 4, ctx.R4);
                Write32(temp_PC_0 + 8, ctx.R5);
                Write32(temp_PC_0 + 12, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(temp_PC_0, 4, true);

                ctx.R13 = var_R13_1 - 0x10;
            }
            // movs r5, r0
            {
                // r5 keeps the start address across both calls and serves as the lower bound of
                // the scan.
                uint var_R0_1 = ctx.R0;
                uint var_AluRes_0 = 0U;
                uint var_Res_0 = var_R0_1 + var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_Res_0 < var_R0_1;
                    bool cond_V = (int)((var_R0_1 ^ var_Res_0) & (var_AluRes_0 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                    ctx.V = cond_V;
                    ctx.R5 = var_Res_0;
                }
            }
            // bl FUN_0200FD20
            Cycles += (long)CPUTiming.JumpCycles(0x200FD20, true);
            // The first call receives the start address. Its result is added to the start at
            // 0x202D26C.
            ctx.R14 = 0x202D26D;
            Recomp.PushActiveCall(0x202D26C);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202D26C)) return;

            Resume_0x202D26C:
            Cycles += (long)CPUTiming.FetchCycles(0x202D260, 4, true);
            // add r4, r5, r0
            ctx.R4 = ctx.R5 + ctx.R0;
            // movs r0, r4
            {
                uint var_R4_1 = ctx.R4;
                uint var_AluRes_0 = 0U;
                uint var_Res_0 = var_R4_1 + var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_Res_0 < var_R4_1;
                    bool cond_V = (int)((var_R4_1 ^ var_Res_0) & (var_AluRes_0 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                    ctx.V = cond_V;
                    ctx.R0 = var_Res_0;
                }
            }
            // bl FUN_0200FD20
            Cycles += (long)CPUTiming.JumpCycles(0x200FD20, true);
            // The second call's result is added onto r4 to form the scan's starting cursor. For
            // example, results 3 then 2 put the cursor at start + 5.
            ctx.R14 = 0x202D275;
            Recomp.PushActiveCall(0x202D274);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202D274)) return;

            // r0 is zeroed so that [r4, r0] reads the byte under the cursor.
            Resume_0x202D274:
            Cycles += (long)CPUTiming.FetchCycles(0x202D260, 3, true);
            // add r4, r4, r0
            ctx.R4 = ctx.R4 + ctx.R0;
            // mov r0, #0
            ctx.R0 = 0U;
            // b
            Cycles += (long)CPUTiming.JumpCycles(0x202D27C, true);
            goto Resume_0x202D27C;

            // Loop step: the cursor moves back one byte, with an event check on each iteration.
            Resume_0x202D27A:
            Cycles += (long)CPUTiming.FetchCycles(0x202D260, 1, true);
            Recomp.NoteBlock(ctx, 0x202D27A);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x202D27A);
            // sub r4, #1
            ctx.R4 = ctx.R4 - 1U;

            Resume_0x202D27C:
            Cycles += (long)CPUTiming.FetchCycles(0x202D260, 2, true) + (long)CPUTiming.FetchCycles(0x202D280, 1, true);
            // ldrsb r1, [r4, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R4 + ctx.R0);
            // cmp r1, #46
            {
                // A byte equal to 46 stops the scan with r4 left on it.
                uint var_Res_0 = ctx.R1 - 46U;
                ctx.Z = var_Res_0 == 0;
            }
            // beq
            if (ctx.Z)
            {
                Cycles += (long)CPUTiming.JumpCycles(0x202D286, true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(0x202D280, 2, true);
                // cmp r5, r4
                ctx.C = ctx.R5 >= ctx.R4;
                // bcc
                if (!ctx.C)
                {
                    Cycles += (long)CPUTiming.JumpCycles(0x202D27A, true);
                    goto Resume_0x202D27A;
                }
            }

            // A match strictly above the start is returned as its address. A cursor at the start,
            // from no match or a match exactly there, yields 0. Example: start P, cursor P+5, byte
            // 46 at P+2 gives P+2; if the only 46 is at P, the result is 0.
            Resume_0x202D286:
            Cycles += (long)CPUTiming.FetchCycles(0x202D280, 2, true);
            // cmp r5, r4
            ctx.C = ctx.R5 >= ctx.R4;
            // bcc
            if (!ctx.C)
            {
                Cycles += (long)CPUTiming.JumpCycles(0x202D28C, true);
            }
            else
            {
                Cycles += (long)CPUTiming.FetchCycles(0x202D280, 1, true);
                // mov r4, #0
                ctx.R4 = 0U;
            }

            Resume_0x202D28C:
            Cycles += 1 + (long)CPUTiming.FetchCycles(0x202D280, 2, true);
            // movs r0, r4
            {
                // The result is returned in r0. Adding zero leaves C and V false.
                uint var_R4_1 = ctx.R4;
                uint var_AluRes_0 = 0U;
                uint var_Res_0 = var_R4_1 + var_AluRes_0;
                {
                    bool cond_N = (int)var_Res_0 < 0;
                    bool cond_Z = var_Res_0 == 0;
                    bool cond_C = var_Res_0 < var_R4_1;
                    bool cond_V = (int)((var_R4_1 ^ var_Res_0) & (var_AluRes_0 ^ var_Res_0)) < 0;
                    ctx.N = cond_N;
                    ctx.Z = cond_Z;
                    ctx.C = cond_C;
                    ctx.V = cond_V;
                    ctx.R0 = var_Res_0;
                }
            }
            // pop { r3, r4, r5, pc }
            uint var_addr_1 = ctx.R13;
            // r3 to r5 are restored, the saved lr is read as the target pc, and the 16-byte frame
            // is released.
            ctx.R3 = Read32(var_addr_1);
            ctx.R4 = Read32(var_addr_1 + 4);
            ctx.R5 = Read32(var_addr_1 + 8);
            uint temp_R14_0 = Read32(var_addr_1 + 12);
            Cycles -= (long)CPUTiming.SequentialSaving(var_addr_1, 4, false);
            ctx.R13 = var_addr_1 + 0x10;
            Cycles += (long)CPUTiming.JumpCycles(temp_R14_0, (temp_R14_0 & 1) != 0);
            uint temp_PC_1 = temp_R14_0;
            // A normal return happens when the popped address is the caller's; internal labels,
            // in-range errors and outside jumps follow as in the routines above.
            if ((temp_PC_1 & ~1u) == retPc) goto Return;
            switch (temp_PC_1 & ~1u)
            {
                case 0x202D27A:
                    goto Resume_0x202D27A;
                case 0x202D27C:
                    goto Resume_0x202D27C;
                case 0x202D286:
                    goto Resume_0x202D286;
                case 0x202D28C:
                    goto Resume_0x202D28C;
            }
            if ((temp_PC_1 & ~1u) >= 0x202D266 && (temp_PC_1 & ~1u) < 0x202D290)
                throw Recomp.JumpError("FUN_0202D264", 0x202D28E, temp_PC_1);
            uint returnPC = ctx.R14;
            Recomp.IndirectJump(ctx, temp_PC_1);
            Recomp.TailJump(ctx, returnPC, retPc);
            // The T bit is taken from bit 0 of the popped address.
            Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_R14_0 & 1) << 5), 0xFF);
        }
    }
}
