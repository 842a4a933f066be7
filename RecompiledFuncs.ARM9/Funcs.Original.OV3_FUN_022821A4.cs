/*
 * Runs a guest routine that takes an object pointer in R0. When the signed byte at offset 0x48 of
 * that object is nonzero, the routine writes a fixed series of 32-bit constants to addresses from
 * 0x400046C to 0x4000504 and calls FUN_01FF865C and then FUN_020018C0, each with R0 = object+0x18.
 * Bits 0x10, 0x02, 0x04, 0x08 and 0x01 of that byte are tested in that order, and each set bit
 * adds its own block of writes. R4–R6 and LR are saved on the guest stack at entry and restored by
 * the shared exit block at Resume_PopReturn. Execution can also begin mid-function through the
 * pending-resume labels.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // OV3_FUN_022821A4 (0x22821A4 -> 0x228236C)
        public static void OV3_FUN_022821A4(RecompContext ctx)
        {
            // v3 holds the last arithmetic result and, in the exit block, the popped return
            // address, whose bit 0 later drives the CPSR write.
            uint v3;
            Recomp.NoteEntry(0x22821A4);
            // The caller's return address with bit 0 cleared; the exit block compares the popped
            // address against it to choose between a plain return and a jump elsewhere.
            uint ov3_fun_022821a4_ret = ctx.R14 & ~1u;
            // When a resume is pending, control re-enters at the label for the recorded address
            // instead of running the prologue again. Each address checked is a block start or a
            // call's return point below, so stack and registers must already be in the state they
            // had there.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x22821B2))
                    goto Resume_LoopCheck;
                if (Recomp.TakePendingResume(0x22821C0))
                    goto Resume_CallNoflush;
                if (Recomp.TakePendingResume(0x22821C8))
                    goto Resume_CallNoflush_0;
                if (Recomp.TakePendingResume(0x2282214))
                    goto Resume_ConditionalCall;
                if (Recomp.TakePendingResume(0x2282250))
                    goto Resume_ConditionalCall_0;
                if (Recomp.TakePendingResume(0x228228E))
                    goto Resume_ConditionalCall_1;
                if (Recomp.TakePendingResume(0x22822CA))
                    goto Resume_ConditionalCall_2;
                if (Recomp.TakePendingResume(0x2282304))
                    goto Resume_PopReturn;
            }
            // The entry block is charged before the event check, so events due by this point are
            // handled before any stack write.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22821A0, 6, true);
            Recomp.NoteBlock(ctx, 0x22821A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x22821A4);
            }
            // entry
            {
                // Pushes R4, R5, R6 and LR as four words at SP-0x10, lowest register at the lowest
                // address, which is the order the exit block reads them back; the SequentialSaving
                // deduction credits the burst as sequential accesses.
                uint ea = ctx.R13 - 0x10u;
                Memory.Write32(ea + 0x0, ctx.R4);
                Memory.Write32(ea + 0x4, ctx.R5);
                Memory.Write32(ea + 0x8, ctx.R6);
                Memory.Write32(ea + 0xc, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
            }
            ctx.R13 -= 0x10u;
            // R5 keeps the object pointer for the whole function because R0 is reused for
            // arguments and scratch values; R6 keeps the offset 0x48 for the first two reads of
            // the flag byte.
            ctx.R5 = ctx.R0;
            ctx.R6 = 0x48u;
            {
                // The byte is sign-extended, so 0x80 becomes 0xFFFFFF80: it is nonzero, so the
                // body runs, yet none of the tested bits is set, which leaves only the
                // unconditional writes and the two calls.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R6);
                var v1 = ctx.R0;
                uint v2 = 0;
                v3 = v1 - v2;
                ctx.N = (int)v3 < 0;
                ctx.Z = v3 == 0;
                ctx.C = v1 >= v2;
                ctx.V = (int)((v1 ^ v2) & (v1 ^ v3)) < 0;
            }
            // A zero flag byte goes straight to the exit block, so no write and no call happens.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x22821B2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22821A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2282304, true);
                goto Resume_PopReturn;
            }
Resume_LoopCheck:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22821A0, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282308);
            ctx.R0 = 0x3A0F00C0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228230C);
            ctx.R4 = 0x40004A4u;
            // R4 holds 0x40004A4 until the exit, and later stores are addressed from it: R4-0x38 =
            // 0x400046C, R4+4 = 0x40004A8, R4-0x24 = 0x4000480, R4+0x5C = 0x4000500, R4+0x60 =
            // 0x4000504.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                {
                    var v1 = ctx.R0;
                    var v2 = 0x18u;
                    v3 = v1 + v2;
                    ctx.N = (int)v3 < 0;
                    ctx.Z = v3 == 0;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
                Scheduler.Cycles += 2;
            }
            // LR gets the return point with bit 0 set, and the same address is pushed as the
            // active call so that an unwind can be matched to this call site.
            ctx.R14 = 0x22821C1;
            Recomp.PushActiveCall(0x22821C0);
            FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that cannot resume at the return point, control leaves
            // at once without restoring the saved registers or SP.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22821C0))
                return;
Resume_CallNoflush:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22821C0, 4, true);
            // The second call gets the same argument, object+0x18, recomputed because the first
            // callee may have changed R0.
            ctx.R0 = ctx.R5;
            {
                {
                    var v1 = ctx.R0;
                    var v2 = 0x18u;
                    v3 = v1 + v2;
                    ctx.N = (int)v3 < 0;
                    ctx.Z = v3 == 0;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20018C0, true);
            }
            ctx.R14 = 0x22821C9;
            Recomp.PushActiveCall(0x22821C8);
            FUN_020018C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x22821C8))
                return;
Resume_CallNoflush_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22821C0, 12, true) + CPUTiming.FetchCycles(0x22821E0, 3, true);
            // 0x19 << 14 = 0x64000 is written twice to 0x400046C, followed by 5 << 16 = 0x50000 at
            // the same address; these are three separate stores to one address and keep their
            // order.
            ctx.R0 = 0x19u;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 << 14;
            {
                {
                    var v1 = (uint)ctx.R1;
                    var v2 = 0x38u;
                    v3 = v1 - v2;
                    ctx.V = (int)((v1 ^ v2) & (v1 ^ v3)) < 0;
                    ctx.R1 = v3;
                }
            }
            Memory.Write32(ctx.R1, ctx.R0);
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = 0x5u;
            {
                var v1 = ctx.R0;
                var v2 = v1 << 0x10;
                // C takes bit 16 of the unshifted value, the last bit a left shift by 16 moves
                // out.
                ctx.C = (v1 & 0x10000u) != 0;
                ctx.R0 = v2;
            }
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282310);
            ctx.R0 = 0x22D00000u;
            Memory.Write32(ctx.R4 + 0x4, ctx.R0);
            // The flag byte is read again rather than kept in a register, so the bit tests see any
            // change either callee made to it.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R6);
            ctx.R0 = 0x10u;
            {
                var v1 = ctx.R0 & ctx.R1;
                ctx.Z = v1 == 0;
            }
            // Bit 0x10 set: writes 0x1F to 0x4000480 and 1 to 0x4000500, then four constants to
            // 0x400048C, each followed by 0x1000, and finally 0 to 0x4000504.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2282214, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22821E0, 13, true) + CPUTiming.FetchCycles(0x2282200, 10, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = 0x1fu;
                {
                    var v1 = (uint)ctx.R0;
                    var v2 = 0x24u;
                    v3 = v1 - v2;
                    ctx.R0 = v3;
                }
                // R0 = 0x40004A4 - 0x24 = 0x4000480.
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1;
                ctx.R2 = ctx.R4;
                Memory.Write32(ctx.R4 + 0x5c, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282314);
                ctx.R0 = 0x257108F6u;
                {
                    // R2 = 0x40004A4 - 0x18 = 0x400048C, the target of all eight alternating
                    // stores in this block.
                    var v1 = (uint)ctx.R2;
                    var v2 = 0x18u;
                    v3 = v1 - v2;
                    ctx.V = (int)((v1 ^ v2) & (v1 ^ v3)) < 0;
                    ctx.R2 = v3;
                }
                Memory.Write32(ctx.R2, ctx.R0);
                {
                    // R1 becomes 1 << 12 = 0x1000, the value written after each constant; C takes
                    // bit 20, the last bit shifted out.
                    var v1 = ctx.R1;
                    var v2 = v1 << 12;
                    ctx.C = (v1 & 0x100000u) != 0;
                    ctx.R1 = v2;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282318);
                ctx.R0 = 0x263D08F6u;
                Memory.Write32(ctx.R2, ctx.R1);
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228231C);
                ctx.R0 = 0x363D2000u;
                Memory.Write32(ctx.R2, ctx.R1);
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282320);
                ctx.R0 = 0x35712000u;
                Memory.Write32(ctx.R2, ctx.R1);
                Memory.Write32(ctx.R2, ctx.R0);
                Memory.Write32(ctx.R2, ctx.R1);
                // The 0 goes to R4+0x60 = 0x4000504 and ends this block.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R4 + 0x60, ctx.R0);
            }
Resume_ConditionalCall:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2282200, 5, true);
            // The later tests reload the byte with a fresh 0x48 in R0 instead of R6; R6 still
            // holds 0x48, so the address is the same.
            ctx.R0 = 0x48u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R0 = 0x2u;
            {
                var v1 = ctx.R0 & ctx.R1;
                ctx.Z = v1 == 0;
            }
            // Bit 0x02 set: writes 0x3FF to 0x4000480 and 1 to 0x4000500, then the same
            // constant/0x1000 alternation at 0x400048C with its own four constants, then 0 to
            // 0x4000504.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2282250, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282200, 1, true) + CPUTiming.FetchCycles(0x2282220, 16, true) + CPUTiming.FetchCycles(0x2282240, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282324);
                ctx.R0 = 0x4000480u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282328);
                ctx.R1 = 0x3ffu;
                // R3 copies the base 0x4000480 before R1 and R0 are reused, so that R3 + 0xC =
                // 0x400048C below.
                ctx.R3 = ctx.R0;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R2 = 1;
                ctx.R1 = ctx.R1 + 0x80u;
                Memory.Write32(ctx.R1, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228232C);
                ctx.R1 = 0x297108F6u;
                ctx.R3 = ctx.R3 + 0xcu;
                Memory.Write32(ctx.R3, ctx.R1);
                // R2 = 1 << 12 = 0x1000, reusing the 1 just written to 0x4000500.
                ctx.R2 = ctx.R2 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282330);
                ctx.R1 = 0x2A3D08F6u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282334);
                ctx.R1 = 0x2A3D2000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282338);
                ctx.R1 = 0x29712000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Memory.Write32(ctx.R3, ctx.R2);
                {
                    // 0x4000480 + 0x84 = 0x4000504 receives 0, which ends this block the same way
                    // as the 0x10 block.
                    ctx.R1 = 0u;
                    var v1 = ctx.R0;
                    var v2 = 0x84u;
                    v3 = v1 + v2;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
                Memory.Write32(ctx.R0, ctx.R1);
            }
Resume_ConditionalCall_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2282240, 5, true);
            ctx.R0 = 0x48u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R0 = 0x4u;
            {
                var v1 = ctx.R0 & ctx.R1;
                ctx.Z = v1 == 0;
            }
            // The bit 0x04 block differs from the 0x02 block only in its first value, 0x3E << 4 =
            // 0x3E0, and in its four constants.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x228228E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282240, 3, true) + CPUTiming.FetchCycles(0x2282260, 16, true) + CPUTiming.FetchCycles(0x2282280, 7, true);
                ctx.R1 = 0x3eu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282324);
                ctx.R0 = 0x4000480u;
                ctx.R1 = ctx.R1 << 4;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R3 = ctx.R0;
                ctx.R2 = 1;
                ctx.R1 = ctx.R1 + 0x80u;
                Memory.Write32(ctx.R1, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228233C);
                ctx.R1 = 0x2D4808F6u;
                ctx.R3 = ctx.R3 + 0xcu;
                Memory.Write32(ctx.R3, ctx.R1);
                ctx.R2 = ctx.R2 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282340);
                ctx.R1 = 0x2E1408F6u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282344);
                ctx.R1 = 0x2E142000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282348);
                ctx.R1 = 0x2D482000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Memory.Write32(ctx.R3, ctx.R2);
                {
                    ctx.R1 = 0u;
                    var v1 = ctx.R0;
                    var v2 = 0x84u;
                    v3 = v1 + v2;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
                Memory.Write32(ctx.R0, ctx.R1);
            }
Resume_ConditionalCall_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2282280, 5, true);
            ctx.R0 = 0x48u;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R0 = 0x8u;
            {
                var v1 = ctx.R0 & ctx.R1;
                ctx.Z = v1 == 0;
            }
            // The bit 0x08 block writes 0x3FF to 0x4000480 like the 0x02 block, but with four
            // other constants.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x22822CA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2282280, 4, true) + CPUTiming.FetchCycles(0x22822A0, 16, true) + CPUTiming.FetchCycles(0x22822C0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282324);
                ctx.R0 = 0x4000480u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282328);
                ctx.R1 = 0x3ffu;
                ctx.R3 = ctx.R0;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R2 = 1;
                ctx.R1 = ctx.R1 + 0x80u;
                Memory.Write32(ctx.R1, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228234C);
                ctx.R1 = 0x311F08F6u;
                ctx.R3 = ctx.R3 + 0xcu;
                Memory.Write32(ctx.R3, ctx.R1);
                ctx.R2 = ctx.R2 << 12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282350);
                ctx.R1 = 0x31EC08F6u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282354);
                ctx.R1 = 0x31EC2000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282358);
                ctx.R1 = 0x311F2000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Memory.Write32(ctx.R3, ctx.R2);
                {
                    ctx.R1 = 0u;
                    var v1 = ctx.R0;
                    var v2 = 0x84u;
                    v3 = v1 + v2;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
                Memory.Write32(ctx.R0, ctx.R1);
            }
Resume_ConditionalCall_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x22822C0, 5, true);
            ctx.R0 = 0x48u;
            // This read goes to R0 and is tested against R2 = 1, the same 1 that this block later
            // stores to 0x4000500.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            ctx.R2 = 1;
            {
                var v1 = ctx.R0 & ctx.R2;
                ctx.N = (int)v1 < 0;
                ctx.Z = v1 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2282304, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x22822C0, 6, true) + CPUTiming.FetchCycles(0x22822E0, 16, true) + CPUTiming.FetchCycles(0x2282300, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282324);
                ctx.R0 = 0x4000480u;
                ctx.R1 = 0x1fu;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 0x80u;
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R3 = ctx.R0;
                // 0x4000480 >> 14 = 0x1000, the same alternating value the other blocks build as 1
                // << 12; R2's 1 has already been stored above, so overwriting R2 here is harmless.
                ctx.R2 = ctx.R0 >> 14;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x228235C);
                ctx.R1 = 0x357108F6u;
                ctx.R3 = ctx.R3 + 0xcu;
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282360);
                ctx.R1 = 0x363D08F6u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282364);
                ctx.R1 = 0x263D2000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2282368);
                ctx.R1 = 0x25712000u;
                Memory.Write32(ctx.R3, ctx.R2);
                Memory.Write32(ctx.R3, ctx.R1);
                Memory.Write32(ctx.R3, ctx.R2);
                {
                    // This add also sets N and Z, unlike the other blocks, so the flags hold its
                    // result when the function returns.
                    ctx.R1 = 0u;
                    var v1 = ctx.R0;
                    var v2 = 0x84u;
                    v3 = v1 + v2;
                    ctx.N = (int)v3 < 0;
                    ctx.Z = v3 == 0;
                    ctx.C = v3 < v1;
                    ctx.V = (int)((v1 ^ v3) & (v2 ^ v3)) < 0;
                    ctx.R0 = v3;
                }
                Memory.Write32(ctx.R0, ctx.R1);
            }
Resume_PopReturn:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2282300, 1, true);
            do
            {
                {
                    var v1 = (uint)ctx.R13;
                    var v2 = v1;
                    ctx.R4 = Memory.Read32(v2);
                    ctx.R5 = Memory.Read32(v2 + 0x4);
                    ctx.R6 = Memory.Read32(v2 + 0x8);
                    v3 = Memory.Read32(v2 + 0xc);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 4, false);
                    // SP moves up by 0x10, undoing the prologue's decrement.
                    ctx.R13 = v1 + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v3, (v3 & 1) != 0);
                    // In the usual case the saved LR equals the entry return address, so the
                    // function returns.
                    if ((v3 & ~1u) == ov3_fun_022821a4_ret)
                    {
                        break;
                    }
                    // A return address on one of this function's block starts continues at that
                    // label, as a branch would.
                    switch (v3 & ~1u)
                    {
                        case 0x22821B2:
                            goto Resume_LoopCheck;
                        case 0x2282214:
                            goto Resume_ConditionalCall;
                        case 0x2282250:
                            goto Resume_ConditionalCall_0;
                        case 0x228228E:
                            goto Resume_ConditionalCall_1;
                        case 0x22822CA:
                            goto Resume_ConditionalCall_2;
                        case 0x2282304:
                            goto Resume_PopReturn;
                        default:
                            // Unsigned subtraction turns this into a range check on 0x22821A6 up
                            // to 0x228236B (0x22821A6 + 0x1C6 = 0x228236C). A target inside the
                            // body but not on a known label raises a JumpError, while targets
                            // below 0x22821A6 wrap to large values and fall through.
                            if ((v3 & ~1u) - 0x22821A6 < 0x1c6)
                            {
                                throw Recomp.JumpError("OV3_FUN_022821A4", 0x2282304, v3);
                            }
                            {
                                // Any other target leaves the function: R14 is captured before
                                // IndirectJump runs the target, then passed to TailJump together
                                // with the entry return address.
                                var bx = ctx.R14;
                                Recomp.IndirectJump(ctx, v3);
                                Recomp.TailJump(ctx, bx, ov3_fun_022821a4_ret);
                            }
                            break;
                    }
                }
            } while (false);
            // Sets the T bit (bit 5 of CPSR) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v3 & 1)) << 5), 0xff);
        }
    }
}
