/*
 * Three Thumb routines are translated into C# that runs against a shared RecompContext: registers
 * and flags live in ctx, stack and data go through Memory and Loads, and every block adds
 * estimated cycles to Scheduler.Cycles. FUN_02057980 passes its argument to OS_Printf and then to
 * FUN_020578D8, and returns what OS_Printf left in R0. FUN_0205799C does nothing for a zero
 * argument. Otherwise it looks up a table word through FUN_02057898 and hands it to FUN_0205794C
 * and FUN_02057870. FUN_020579C4 updates a 64-bit sum in a data block, makes several calls, walks
 * a null-terminated table of lists of 12-byte entries, and ends with two more calls. Each function
 * can be re-entered at any call-return point through the pending-resume mechanism.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // TH_GetLinkedTH @ 0x02057980
        public static void FUN_02057980(RecompContext ctx)
        {
            Recomp.NoteEntry(33913216u);
            // The caller's return address is kept with bit 0 cleared, so the final pop can tell a
            // normal return from any other target whatever the Thumb bit is.
            uint r__entry_lr = ctx.R14 & ~1u;
            // When a resume is pending, execution continues right after the call whose return
            // address matches instead of from the top. The block-entry accounting and the push are
            // skipped, because the stack frame already exists.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33913228u)) goto L_02057ABC;
                if (Recomp.TakePendingResume(33913236u)) goto L_02057ACC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33913216u, 6, thumb: true);
            Recomp.NoteBlock(ctx, 33913216u);
            // Pending scheduler events are handled once the cycle count reaches NextEvent, before
            // any of this block's instructions change state.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33913216u);
            // push {r3, r4, r5, r14}
            {
                // The four registers go to the four words below SP, lowest register at the lowest
                // address. SP moves down only after every write, so the pop at the end reads them
                // back in the same order.
                uint sp = ctx.R13;
                uint addr = sp - 16;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = sp - 16;
            }
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // ldr r0, [PTR_s__interr_ iop_recovery_new.c_1__02057a40] = 34822560
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33913240u);
            // The literal-pool word is loaded as a constant, and only its fetch cost is charged.
            // R0 becomes the first argument to OS_Printf, and the caller's R0, saved in R5,
            // becomes the second.
            ctx.R0 = 34822560u;
            // adds r1, r5, #0
            {
                // Adding zero copies the value and sets the flags from it. C and V are always
                // false because the sum cannot overflow. For example, 0x80000000 gives N true and
                // Z false.
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // bl OS_Printf (0x0205783c) [T→T]
            Scheduler.Cycles += CPUTiming.JumpCycles(33912892u, thumb: true);
            // R14 is set to the call site plus one, 33913229, so the callee returns in Thumb
            // state. The same address, with bit 0 cleared, is what a resume or unwind uses to
            // re-enter here.
            ctx.R14 = 33913229u;
            Recomp.PushActiveCall(33913228u);
            Funcs.FUN_0205783C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this call site cannot take the resume, the
            // function returns at once and leaves ctx as it is.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913228u)) return;
        L_02057ABC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913216u, 4, thumb: true);
            // mov r1, r5
            ctx.R1 = ctx.R5;
            // adds r4, r0, #0
            {
                // R4 holds OS_Printf's R0 result so it survives FUN_020578D8, which receives that
                // same R0 with the original argument in R1.
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // bl FUN_020578d8 (0x020578d8) [T→T]
            Scheduler.Cycles += CPUTiming.JumpCycles(33913048u, thumb: true);
            ctx.R14 = 33913237u;
            Recomp.PushActiveCall(33913236u);
            Funcs.FUN_020578D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913236u)) return;
        L_02057ACC:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33913216u, 2, thumb: true);
            // adds r0, r4, #0
            {
                // The saved OS_Printf result goes back in R0 and becomes this function's return
                // value.
                uint _a = ctx.R4;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // pop {r3, r4, r5, pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                uint popPC_r123_ret;
                popPC_r123_ret = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC_r123_ret, (popPC_r123_ret & 1) != 0);
                // A popped address equal to the caller's return address ends the function
                // normally, with only the T flag updated below.
                if ((popPC_r123_ret & ~1u) != r__entry_lr)
                {
                    // The unsigned subtraction wraps for addresses below 33913218, so only targets
                    // from 33913218 to 33913243 fall inside this function's body and raise a
                    // JumpError.
                    if ((popPC_r123_ret & ~1u) - 33913218u < 26u) {
                        throw Recomp.JumpError("FUN_02057980", 33913238u, popPC_r123_ret);
                    }
            {
                // Any other popped address is run as an indirect jump. The R14 value from before
                // that jump and the entry return address are then passed to TailJump.
                uint r__pop_orig_ret = ctx.R14;  Recomp.IndirectJump(ctx, popPC_r123_ret);  Recomp.TailJump(ctx, r__pop_orig_ret, r__entry_lr);
            }
                }
                // The T flag, bit 5 (0x20) of CPSR, is rebuilt from bit 0 of the return address. An
                // odd return address such as 33913237 sets it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC_r123_ret & 1u) << 5), 0xff);
            }
        }

        // TH_InitLinkedTH @ 0x0205799c
        public static void FUN_0205799C(RecompContext ctx)
        {
            Recomp.NoteEntry(33913244u);
            uint r__entry_lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Resume points are the three call returns, the last one coinciding with the
                // shared exit block L_02057A0C.
                if (Recomp.TakePendingResume(33913254u)) goto L_020579D2;
                if (Recomp.TakePendingResume(33913264u)) goto L_020579FA;
                if (Recomp.TakePendingResume(33913274u)) goto L_02057A0C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33913216u, 2, thumb: true) + CPUTiming.FetchCycles(33913248u, 1, thumb: true);
            Recomp.NoteBlock(ctx, 33913244u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33913244u);
            // push {r3, r4, r5, r14}
            {
                uint sp = ctx.R13;
                uint addr = sp - 16;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 = sp - 16;
            }
            // adds r4, r0, #0
            {
                uint _a = ctx.R0;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            // beq LAB_02057a0c
            if (ctx.Z)
            {
                // With a zero argument this branch goes straight to the pop. R0 is still zero from
                // the caller, so the function returns zero.
                Scheduler.Cycles += CPUTiming.JumpCycles(33913274u, thumb: true);
                goto L_02057A0C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33913248u, 2, thumb: true);
            // bl FUN_02057898 (0x02057898) [T→T]
            Scheduler.Cycles += CPUTiming.JumpCycles(33912984u, thumb: true);
            ctx.R14 = 33913255u;
            Recomp.PushActiveCall(33913254u);
            Funcs.FUN_02057898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913254u)) return;
        L_020579D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913248u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33913276u);
            // ldr r1, [PTR_s__interr_ iop_recovery_new.c_1_02057a54] = 34820516
            ctx.R1 = 34820516u;
            // lsls r2, r0, #0x3
            {
                // The index in R0, returned by FUN_02057898, is scaled by 8 to make a byte offset
                // into the table at 34820516, whose word is then loaded into R5. For example,
                // index 3 gives offset 24 and reads address 34820540.
                uint _value = ctx.R0 << 3;
                ctx.N = (int)_value < 0;
                ctx.Z = _value == 0u;
                // C takes the last bit shifted out, bit 29 of the original value. For example,
                // 0x20000000 shifts to 0 with C set.
                ctx.C = (ctx.R0 & (1u << (32-3))) != 0;
                ctx.R2 = _value;
            }
            // ldr r5, [r1, r2]
            ctx.R5 = Loads.Word(ctx.R1 +ctx.R2);
            // bl FUN_0205794c (0x0205794c) [T→T]
            Scheduler.Cycles += CPUTiming.JumpCycles(33913164u, thumb: true);
            ctx.R14 = 33913265u;
            Recomp.PushActiveCall(33913264u);
            // FUN_0205794C is called with R0 still the index, R1 the table base and R2 the byte
            // offset. R4 and R5 keep the argument and the loaded word across the call.
            Funcs.FUN_0205794C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913264u)) return;
        L_020579FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913248u, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33913280u);
            // ldr r0, [PTR_s__interr_ iop_recovery_new.c_1_02057a54] = 34822560
            ctx.R0 = 34822560u;
            // adds r1, r4, #0
            ctx.R1 = ctx.R4;
            // adds r2, r5, #0
            {
                // The third argument to FUN_02057870 is the table word loaded before FUN_0205794C.
                // The first is a fixed pointer and the second is the original argument.
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R2 = _r;
            }
            // bl FUN_02057870 (0x02057870) [T→T]
            Scheduler.Cycles += CPUTiming.JumpCycles(33912944u, thumb: true);
            ctx.R14 = 33913275u;
            Recomp.PushActiveCall(33913274u);
            Funcs.FUN_02057870(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913274u)) return;
        L_02057A0C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33913248u, 1, thumb: true);
            // pop {r3, r4, r5, pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                uint popPC_r123_ret;
                popPC_r123_ret = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC_r123_ret, (popPC_r123_ret & 1) != 0);
                if ((popPC_r123_ret & ~1u) != r__entry_lr)
                {
                    // A popped return address of 33913274 restarts the exit block instead of
                    // raising an error, even though it lies inside this function's range.
                    if ((popPC_r123_ret & ~1u) == 33913274u) {
                        goto L_02057A0C;
                    }
                    // This range covers 33913246 to 33913283. Any other in-body target there is
                    // treated as an invalid jump.
                    if ((popPC_r123_ret & ~1u) - 33913246u < 38u) {
                        throw Recomp.JumpError("FUN_0205799C", 33913274u, popPC_r123_ret);
                    }
            {
                uint r__pop_orig_ret = ctx.R14;  Recomp.IndirectJump(ctx, popPC_r123_ret);  Recomp.TailJump(ctx, r__pop_orig_ret, r__entry_lr);
            }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC_r123_ret & 1u) << 5), 0xff);
            }
        }

        // FUN_020579c4 @ 0x020579c4
        public static void FUN_020579C4(RecompContext ctx)
        {
            Recomp.NoteEntry(33913284u);
            uint r__entry_lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33913300u)) goto L_020579F4;
                if (Recomp.TakePendingResume(33913318u)) goto L_02057A06;
                if (Recomp.TakePendingResume(33913324u)) goto L_02057A0C;
                if (Recomp.TakePendingResume(33913328u)) goto L_02057A12;
                if (Recomp.TakePendingResume(33913336u)) goto L_02057A20;
                if (Recomp.TakePendingResume(33913340u)) goto L_02057A26;
                if (Recomp.TakePendingResume(33913346u)) goto L_02057A4A;
                if (Recomp.TakePendingResume(33913356u)) goto L_02057A56;
                if (Recomp.TakePendingResume(33913362u)) goto L_02057A5C;
                if (Recomp.TakePendingResume(33913364u)) goto L_02057A3C;
                if (Recomp.TakePendingResume(33913372u)) goto L_02057A3E;
                if (Recomp.TakePendingResume(33913384u)) goto L_02057A70;
                if (Recomp.TakePendingResume(33913390u)) goto L_02057A76;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33913280u, 8, thumb: true);
            Recomp.NoteBlock(ctx, 33913284u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33913284u);
            // push {r1, r2, r3, r4, r5, r6, r7, r14}
            {
                // Eight registers occupy 32 bytes below SP. Because R7 is later set to SP, the
                // saved R1 to R3 slots at the bottom of this frame lie at the address that R7
                // passes to FUN_020B2FC4 and FUN_020B2560.
                uint sp = ctx.R13;
                uint addr = sp - 32;
                Memory.Write32(addr, ctx.R1);
                Memory.Write32(addr + 4, ctx.R2);
                Memory.Write32(addr + 8, ctx.R3);
                Memory.Write32(addr + 12, ctx.R4);
                Memory.Write32(addr + 16, ctx.R5);
                Memory.Write32(addr + 20, ctx.R6);
                Memory.Write32(addr + 24, ctx.R7);
                Memory.Write32(addr + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
                ctx.R13 = sp - 32;
            }
            // ldr r4, [PTR_DAT_0205805c_02057a78] = 34739496
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33913392u);
            // R4 is the base of a data block. Words +8/+12 go in R0/R1 and +0/+4 go in R2/R3,
            // giving two 64-bit values as low/high pairs for MI_AddDouble.
            ctx.R4 = 34739496u;
            // ldr r0, [r4, #0x8]
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            // ldr r1, [r4, #0xc]
            ctx.R1 = Loads.Word(ctx.R4 + 12u);
            // ldr r2, [r4, #0x0]
            ctx.R2 = Loads.Word(ctx.R4);
            // ldr r3, [r4, #0x4]
            ctx.R3 = Loads.Word(ctx.R4 + 4u);
            // bl MI_AddDouble (0x020185c8) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, thumb: false);
            ctx.R14 = 33913301u;
            Recomp.PushActiveCall(33913300u);
            // MI_AddDouble's result comes back in R0 (low) and R1 (high). R4 still holds the block
            // base afterwards, as the following loads rely on.
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913300u)) return;
        L_020579F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913280u, 6, thumb: true) + CPUTiming.FetchCycles(33913312u, 3, thumb: true);
            // ldr r2, [r4, #0x10]
            ctx.R2 = Loads.Word(ctx.R4 + 16u);
            // ldr r3, [r4, #0x14]
            ctx.R3 = Loads.Word(ctx.R4 + 20u);
            // adds r0, r2, r0
            {
                // This adds the 64-bit value at +16/+20 to the result. Only C is set here, and the
                // next line uses it as the carry into the high word.
                uint _a = ctx.R2;
                uint _b = ctx.R0;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.R0 = _r;
            }
            // The high words are added with the carry from the low words. For example, a low sum
            // of 0xFFFFFFFF + 1 gives 0 with C set, so the high word grows by one more. The low
            // word is then stored at +0 and the high at +4.
            ctx.R3 = ctx.R3 + ctx.R1 + (ctx.C ? 1u : 0u);
            // str r0, [r4, #0x0]
            Memory.Write32(ctx.R4, ctx.R0);
            // adds r0, r3, #0
            {
                // R0 gets the new high word with flags set from it, just before the
                // OS_GetVBlankCount call.
                uint _a = ctx.R3;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // str r3, [r4, #0x4]
            Memory.Write32(ctx.R4 + 4u, ctx.R3);
            // bl OS_GetVBlankCount (0x0200fc0c) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(33618956u, thumb: true);
            ctx.R14 = 33913319u;
            Recomp.PushActiveCall(33913318u);
            Funcs.FUN_0200FC0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913318u)) return;
        L_02057A06:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913312u, 3, thumb: true);
            // ldr r0, [PTR_DAT_02057a70_02057a7c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33913396u);
            // R0 is loaded with a constant from the literal pool as the single argument to
            // FUN_020A8B90.
            ctx.R0 = 33912821u;
            // bl home_mapLoadCharThreadKill (0x020a8b90) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(34245520u, thumb: true);
            ctx.R14 = 33913325u;
            Recomp.PushActiveCall(33913324u);
            Funcs.FUN_020A8B90(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913324u)) return;
        L_02057A0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913312u, 2, thumb: true);
            // bl DrawScreenLetter (0x020043ac) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(33571756u, thumb: true);
            ctx.R14 = 33913329u;
            Recomp.PushActiveCall(33913328u);
            Funcs.FUN_020043AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913328u)) return;
        L_02057A12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913312u, 4, thumb: true);
            // movs r0, #0x0
            ctx.R0 = 0u;
            {
                // Only N and Z are updated for the zero move. N is cleared and Z is set, and C and
                // V keep their earlier values.
                uint _r = 0u;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
            }
            // movs r4, #0x0
            ctx.R4 = 0u;
            // bl FUN_020b2cf4 (0x020b2cf4) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(34286836u, thumb: true);
            // R4 starts at zero here and then serves as the outer-table index in the loop after
            // the second DrawScreenLetter call.
            ctx.R14 = 33913337u;
            Recomp.PushActiveCall(33913336u);
            Funcs.FUN_020B2CF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913336u)) return;
        L_02057A20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913312u, 2, thumb: true);
            // bl DrawScreenLetter (0x020043ac) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(33571756u, thumb: true);
            ctx.R14 = 33913341u;
            Recomp.PushActiveCall(33913340u);
            Funcs.FUN_020043AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913340u)) return;
        L_02057A26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913312u, 2, thumb: true) + CPUTiming.FetchCycles(33913344u, 1, thumb: true);
            // add r7, sp, #0x0
            ctx.R7 = ctx.R13;
            // R7 takes the current SP, which stays the same for every entry in the loop. R6 is the
            // base of a table of word pointers, indexed by R4 times 4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33913400u);
            // ldr r6, [PTR_s_thunder__h__NN_(0(%d)_:_%d(%d)_equal!_0205794c_+_1] = 34600004
            ctx.R6 = 34600004u;
            // b LAB_02057a3e
            Scheduler.Cycles += CPUTiming.JumpCycles(33913372u, thumb: true);
            // The loop is entered at the outer check, so the table slot at index 0 is tested
            // before any entry is processed.
            goto L_02057A3E;
        L_02057A4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913344u, 5, thumb: true);
            // The loop-body label gets its own block note and event check, so events can fire
            // between entries of a long list.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33913346u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33913346u);
            // ldr r2, [r5, #0x4]
            ctx.R2 = Loads.Word(ctx.R5 + 4u);
            // ldr r3, [r5, #0x8]
            ctx.R3 = Loads.Word(ctx.R5 + 8u);
            // adds r0, r7, #0x0
            {
                // Each entry is handled by FUN_020B2FC4 with R0 the stack pointer held in R7, R1
                // the entry's first word (already known to be non-zero) and R2/R3 its words at +4
                // and +8.
                uint _a = ctx.R7;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // bl FUN_020b2fc4 (0x020b2fc4) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(34287556u, thumb: true);
            ctx.R14 = 33913357u;
            Recomp.PushActiveCall(33913356u);
            // After this call, FUN_020B2560 receives the same R7 pointer in R0. R5 then advances
            // by one 12-byte entry.
            Funcs.FUN_020B2FC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913356u)) return;
        L_02057A56:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913344u, 3, thumb: true);
            // adds r0, r7, #0x0
            {
                uint _a = ctx.R7;
                uint _b = 0u;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // bl FUN_020b2560 (0x020b2560) [T→A]
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, thumb: true);
            ctx.R14 = 33913363u;
            Recomp.PushActiveCall(33913362u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913362u)) return;
        L_02057A5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913344u, 1, thumb: true);
            // adds r5, r5, #0xc
            ctx.R5 = ctx.R5 + 12u;
        // The inner check reads the first word of the current entry. A zero word ends the list,
        // and a non-zero word means another entry to process.
        L_02057A3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913344u, 3, thumb: true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33913364u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33913364u);
            // ldr r1, [r5, #0x0]
            ctx.R1 = Loads.Word(ctx.R5);
            // cmp r1, #0x0
            {
                uint _a = ctx.R1;
                ctx.Z = _a == 0u;
            }
            // bne LAB_02057a4a
            if (!ctx.Z)
            {
                // A non-zero first word loops back to process this entry. On a zero word execution
                // falls through, R4 is incremented and the next outer-table slot is loaded.
                Scheduler.Cycles += CPUTiming.JumpCycles(33913346u, thumb: true);
                goto L_02057A4A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33913344u, 1, thumb: true);
            // adds r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1u;
        // The outer check loads the list pointer at R6 + R4 * 4. For example, R4 = 2 reads the
        // word at offset 8. A zero pointer ends the whole walk.
        L_02057A3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913344u, 2, thumb: true) + CPUTiming.FetchCycles(33913376u, 2, thumb: true);
            // lsls r0, r4, #0x2
            ctx.R0 = ctx.R4 << 2;
            // ldr r5, [r6, r0]
            ctx.R5 = Loads.Word(ctx.R6 + ctx.R0);
            // cmp r5, #0x0
            {
                // Comparing with zero leaves C set and V clear. Only Z decides the branch that
                // follows.
                uint _a = ctx.R5;
                uint _b = 0u;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // bne LAB_02057a3c
            if (!ctx.Z)
            {
                // A non-zero list pointer goes into R5 and the inner check starts on its first
                // entry.
                Scheduler.Cycles += CPUTiming.JumpCycles(33913364u, thumb: true);
                goto L_02057A3C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33913376u, 2, thumb: true);
            // bl FUN_02057730 (0x02057730) [T→T]
            Scheduler.Cycles += CPUTiming.JumpCycles(33912624u, thumb: true);
            ctx.R14 = 33913385u;
            Recomp.PushActiveCall(33913384u);
            // Once a zero table slot is reached, FUN_02057730 runs and then FUN_02057A40 with a
            // fixed pointer in R0. The pop follows.
            Funcs.FUN_02057730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913384u)) return;
        L_02057A70:
            Scheduler.Cycles += CPUTiming.FetchCycles(33913376u, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33913404u);
            // ldr r0, [PTR_s__heap_lib.c_Halt_:_%d:_MemID_:_0x%_02057a90] = 34600036
            ctx.R0 = 34600036u;
            // bl FUN_02057a40 (0x02057a40) [T→T]
            Scheduler.Cycles += CPUTiming.JumpCycles(33913408u, thumb: true);
            ctx.R14 = 33913391u;
            Recomp.PushActiveCall(33913390u);
            Funcs.FUN_02057A40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33913390u)) return;
        L_02057A76:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33913376u, 1, thumb: true);
            // pop {r1, r2, r3, r4, r5, r6, r7, pc}
            {
                uint sp = ctx.R13;
                uint addr = sp;
                ctx.R1 = Memory.Read32(addr);
                ctx.R2 = Memory.Read32(addr + 4);
                ctx.R3 = Memory.Read32(addr + 8);
                ctx.R4 = Memory.Read32(addr + 12);
                ctx.R5 = Memory.Read32(addr + 16);
                ctx.R6 = Memory.Read32(addr + 20);
                ctx.R7 = Memory.Read32(addr + 24);
                uint popPC_r1234567_ret;
                popPC_r1234567_ret = Memory.Read32(addr + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, false);
                ctx.R13 = sp + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(popPC_r1234567_ret, (popPC_r1234567_ret & 1) != 0);
                if ((popPC_r1234567_ret & ~1u) != r__entry_lr)
                {
                    // Popped addresses that are loop labels resume at those labels. Every other
                    // address in this body raises an error.
                    switch (popPC_r1234567_ret & ~1u) {
                        case 33913346: goto L_02057A4A;
                        case 33913364: goto L_02057A3C;
                        case 33913372: goto L_02057A3E;
                    }
                    // The error range runs from 33913286 to 33913407. Addresses below the start
                    // wrap to large unsigned values and miss it.
                    if ((popPC_r1234567_ret & ~1u) - 33913286u < 122u) {
                        throw Recomp.JumpError("FUN_020579C4", 33913390u, popPC_r1234567_ret);
                    }
            {
                // Targets outside the body are run as an indirect jump, then TailJump with the
                // earlier R14 and the entry return address.
                uint r__pop_orig_ret = ctx.R14;  Recomp.IndirectJump(ctx, popPC_r1234567_ret);  Recomp.TailJump(ctx, r__pop_orig_ret, r__entry_lr);
            }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popPC_r1234567_ret & 1u) << 5), 0xff);
            }
        }
    }
}
