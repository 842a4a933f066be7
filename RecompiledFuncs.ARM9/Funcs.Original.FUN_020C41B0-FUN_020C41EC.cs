/*
 * Two routines, FUN_020C41B0 and FUN_020C41EC, run the same logic at different addresses: from a
 * base pointer in R0 they pick a result pointer and return it in R0. The result is the fixed value
 * 0x021AB0AC in two cases: when the byte at R0+100 is nonzero, or when the words at R0+48, R0+52
 * and R0+56 are all zero. Otherwise the result is the first nonzero of those words plus 352, 172
 * or 48 respectively. Each block charges its fetch, load and branch cycles to Scheduler.Cycles.
 * Every exit compares R14 with the return address captured at entry and either returns normally or
 * redirects through the inner labels or Recomp.IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Range: 0x020c41B0 - 0x020c41ec
        // entry/default per Ghidra: 0x020c41b0 / 0x020c41b0
        public static void FUN_020C41B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C41B0);
            // Bit 0 is cleared here and in every exit comparison. An LR carrying the
            // instruction-set bit, such as 0x02001235, therefore still matches a return address of
            // 0x02001234.
            uint returnAddress = ctx.R14 & ~1u;
            // On a resume, the first of the four inner block addresses for which TakePendingResume
            // returns true picks the label to continue at. That path skips the entry cycle charge
            // and the event check below, and works on whatever R0 and R1 the context already
            // holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C41BE)) goto label_020c41be;
                if (Recomp.TakePendingResume(0x020C41CC)) goto label_020c41cc;
                if (Recomp.TakePendingResume(0x020C41D8)) goto label_020c41d8;
                if (Recomp.TakePendingResume(0x020C41E2)) goto label_020c41e2;
            }

            // The entry block's cost is charged before the event check, so HandleEvents sees a
            // cycle count that includes this block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41A0, 5, true);
            Recomp.NoteBlock(ctx, 0x020C41B0);
            // Pending events are serviced only here, at entry. The later blocks add cycles without
            // checking NextEvent again.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020C41B0);
            }

            // 0x020c41b0
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 100u;
            // Only a byte is loaded, and the flag test below works on that byte alone.
            ctx.R1 = Memory.Read8(ctx.R1);
            {
                // This mirrors a compare with zero. Z is set when the byte is zero, C is always
                // set and V is always clear, because subtracting zero can neither borrow nor
                // overflow.
                uint v1 = ctx.R1 - 0u;
                ctx.N = (int)v1 < 0;
                ctx.Z = v1 == 0u;
                ctx.C = ctx.R1 >= 0u;
                ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ v1)) < 0;
            }
            // A zero byte moves on to the field chain; a nonzero byte falls through and returns
            // the fixed value. R0 still holds the base pointer at the branch, because this block
            // changed only R1.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41BE, true);
                goto label_020c41be;
            }

            // 0x020c41ba
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41A0, 2, true);
            // The constant is charged as a word read from 0x020C41E8, just past the last
            // instruction, rather than as an immediate.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C41E8);
            ctx.R0 = 0x021AB0ACu;
            // 0x020c41bc
            {
                // Each exit works as a branch to R14. The jump cost depends on R14 bit 0, which is
                // passed as the mode flag.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                // When R14 still equals the entry return address, this is an ordinary return. Any
                // other target is resolved in the order shown below.
                if ((__target & ~1u) != returnAddress)
                {
                    // A target that lands on one of the four inner block starts continues inside
                    // this method instead of leaving it.
                    switch ((__target & ~1u))
                    {
                        case 0x020C41BE: goto label_020c41be;
                        case 0x020C41CC: goto label_020c41cc;
                        case 0x020C41D8: goto label_020c41d8;
                        case 0x020C41E2: goto label_020c41e2;
                    }
                    // The unsigned subtraction wraps for lower addresses, so only targets from
                    // 0x020C41B2 up to but not including 0x020C41EC throw. For example, 0x020C41C0
                    // gives 0xE, which is below 0x3A, so it throws. The entry 0x020C41B0 wraps to
                    // 0xFFFFFFFE and goes to IndirectJump.
                    if ((__target & ~1u) - 0x020C41B2 < 0x3Au) throw Recomp.JumpError("FUN_020C41B0", 0x020C41BC, __target);
                    // R14 is saved before the indirect jump, so TailJump receives the LR value
                    // this exit branched on, not any value the jump leaves behind.
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                // The T bit (CPSR bit 5) is set from bit 0 of R14. An odd LR sets it and an even
                // LR clears it, while the other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c41be:
            // 0x020c41be
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41A0, 1, true) + CPUTiming.FetchCycles(0x020C41C0, 2, true);
            // The word at base+48 is the first field in the chain. A nonzero value becomes the
            // result after adding 352.
            ctx.R1 = Loads.Word(ctx.R0 + 48);
            {
                // Only Z is updated here, so N, C and V keep the values from the byte compare, or
                // whatever they held on a resumed entry.
                uint v1 = ctx.R1 - 0u;
                ctx.Z = v1 == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41CC, true);
                goto label_020c41cc;
            }

            // 0x020c41c4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41C0, 4, true);
            // The two steps 22 << 4 build 352.
            ctx.R0 = 22u;
            ctx.R0 = ctx.R0 << 4;
            {
                uint value = ctx.R0;
                // An add that sets flags, with C reporting unsigned wraparound. For R1 =
                // 0x00001000, R0 becomes 0x00001160 with C clear. For R1 = 0xFFFFFF00, R0 becomes
                // 0x60 with C set.
                uint __cc_result = value + ctx.R1;
                uint __cc_lhs = value;
                uint __cc_rhs = ctx.R1;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = __cc_result < __cc_lhs;
                ctx.V = (int)((__cc_lhs ^ __cc_result) & (__cc_rhs ^ __cc_result)) < 0;
                ctx.R0 = __cc_result;
            }
            // 0x020c41ca
            {
                // Same exit sequence as the first block, with this block's own address passed to
                // JumpError.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41BE: goto label_020c41be;
                        case 0x020C41CC: goto label_020c41cc;
                        case 0x020C41D8: goto label_020c41d8;
                        case 0x020C41E2: goto label_020c41e2;
                    }
                    if ((__target & ~1u) - 0x020C41B2 < 0x3Au) throw Recomp.JumpError("FUN_020C41B0", 0x020C41CA, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c41cc:
            // 0x020c41cc
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41C0, 3, true);
            // R0 is still the base pointer, because the path from label_020c41be to here changed
            // only R1.
            ctx.R1 = Loads.Word(ctx.R0 + 52);
            {
                uint v1 = ctx.R1 - 0u;
                ctx.Z = v1 == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41D8, true);
                goto label_020c41d8;
            }

            // 0x020c41d2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41C0, 3, true);
            // The result here is the base+52 word plus 172. It is formed in R1 and then copied to
            // R0 through an add of zero that sets flags.
            ctx.R1 = ctx.R1 + 172u;
            {
                uint value = ctx.R1;
                // Adding zero never carries or overflows, so C and V end up clear, and N and Z
                // describe the copied value.
                uint __cc_result = value + 0u;
                uint __cc_lhs = value;
                uint __cc_rhs = 0u;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = __cc_result < __cc_lhs;
                ctx.V = (int)((__cc_lhs ^ __cc_result) & (__cc_rhs ^ __cc_result)) < 0;
                ctx.R0 = __cc_result;
            }
            // 0x020c41d6
            {
                // Same exit sequence, reported as 0x020C41D6 if the target falls inside the
                // function's range.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41BE: goto label_020c41be;
                        case 0x020C41CC: goto label_020c41cc;
                        case 0x020C41D8: goto label_020c41d8;
                        case 0x020C41E2: goto label_020c41e2;
                    }
                    if ((__target & ~1u) - 0x020C41B2 < 0x3Au) throw Recomp.JumpError("FUN_020C41B0", 0x020C41D6, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c41d8:
            // 0x020c41d8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41C0, 3, true);
            // The base pointer in R0 is overwritten by the base+56 word. Neither the next block
            // nor label_020c41e2 needs the base again.
            ctx.R0 = Loads.Word(ctx.R0 + 56);
            {
                uint value = ctx.R0;
                uint __cc_rhs = 0u;
                // This is a full compare with zero: N and Z come from the loaded word, C is always
                // set and V is always clear.
                uint __cc_result = value - __cc_rhs;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = value >= __cc_rhs;
                ctx.V = (int)((value ^ __cc_rhs) & (value ^ __cc_result)) < 0;
            }
            // A zero third field means all three fields were zero, and the fixed value is
            // returned.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41E2, true);
                goto label_020c41e2;
            }

            // 0x020c41de
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41C0, 1, true) + CPUTiming.FetchCycles(0x020C41E0, 1, true);
            {
                uint value = ctx.R0;
                // The base+56 word plus 48 is the result. For a word of 0x02100000, R0 becomes
                // 0x02100030.
                uint __cc_result = value + 48u;
                uint __cc_lhs = value;
                uint __cc_rhs = 48u;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = __cc_result < __cc_lhs;
                ctx.V = (int)((__cc_lhs ^ __cc_result) & (__cc_rhs ^ __cc_result)) < 0;
                ctx.R0 = __cc_result;
            }
            // 0x020c41e0
            {
                // Same exit sequence; this is the last path that returns a field-derived pointer.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41BE: goto label_020c41be;
                        case 0x020C41CC: goto label_020c41cc;
                        case 0x020C41D8: goto label_020c41d8;
                        case 0x020C41E2: goto label_020c41e2;
                    }
                    if ((__target & ~1u) - 0x020C41B2 < 0x3Au) throw Recomp.JumpError("FUN_020C41B0", 0x020C41E0, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c41e2:
            // 0x020c41e2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41E0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C41E8);
            ctx.R0 = 0x021AB0ACu;
            // 0x020c41e4
            {
                // This final exit has no return after it; the method ends as soon as the CPSR is
                // written.
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41BE: goto label_020c41be;
                        case 0x020C41CC: goto label_020c41cc;
                        case 0x020C41D8: goto label_020c41d8;
                        case 0x020C41E2: goto label_020c41e2;
                    }
                    if ((__target & ~1u) - 0x020C41B2 < 0x3Au) throw Recomp.JumpError("FUN_020C41B0", 0x020C41E4, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }

        // Range: 0x020c41EC - 0x020c4228
        // entry/default per Ghidra: 0x020c41ec / 0x020c41ec
        public static void FUN_020C41EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C41EC);
            // As in FUN_020C41B0, the return address is captured once with bit 0 cleared. Every
            // exit below compares R14 with it.
            uint returnAddress = ctx.R14 & ~1u;
            // The resume targets are the four inner labels of this copy, which differ from the
            // first routine's by 0x3C each.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C41FA)) goto label_020c41fa;
                if (Recomp.TakePendingResume(0x020C4208)) goto label_020c4208;
                if (Recomp.TakePendingResume(0x020C4214)) goto label_020c4214;
                if (Recomp.TakePendingResume(0x020C421E)) goto label_020c421e;
            }

            // The entry block cost and the event check come before the first instruction, and a
            // resumed entry skips both.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41E0, 5, true);
            Recomp.NoteBlock(ctx, 0x020C41EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020C41EC);
            }

            // 0x020c41ec
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 100u;
            // The byte at base+100 decides between the fixed value and the field chain, exactly as
            // in the first routine.
            ctx.R1 = Memory.Read8(ctx.R1);
            {
                uint v1 = ctx.R1 - 0u;
                ctx.N = (int)v1 < 0;
                ctx.Z = v1 == 0u;
                ctx.C = ctx.R1 >= 0u;
                ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ v1)) < 0;
            }
            // A zero byte enters the field chain with R0 still holding the base pointer.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C41FA, true);
                goto label_020c41fa;
            }

            // 0x020c41f6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41E0, 2, true);
            // The constant is charged as a word read from 0x020C4224, this copy's own slot just
            // past its last instruction.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C4224);
            ctx.R0 = 0x021AB0ACu;
            // 0x020c41f8
            {
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41FA: goto label_020c41fa;
                        case 0x020C4208: goto label_020c4208;
                        case 0x020C4214: goto label_020c4214;
                        case 0x020C421E: goto label_020c421e;
                    }
                    // Targets from 0x020C41EE up to but not including 0x020C4228 throw. For
                    // example, 0x020C4200 gives 0x12 and throws, while the entry 0x020C41EC wraps
                    // and is passed to IndirectJump.
                    if ((__target & ~1u) - 0x020C41EE < 0x3Au) throw Recomp.JumpError("FUN_020C41EC", 0x020C41F8, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                // The T bit follows R14 bit 0, as on every exit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c41fa:
            // 0x020c41fa
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C41E0, 3, true);
            // The word at base+48 is tested first; a nonzero value returns that word plus 352.
            ctx.R1 = Loads.Word(ctx.R0 + 48);
            {
                uint v1 = ctx.R1 - 0u;
                ctx.Z = v1 == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4208, true);
                goto label_020c4208;
            }

            // 0x020c4200
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4200, 4, true);
            ctx.R0 = 22u;
            // 22 shifted left by 4 gives 352.
            ctx.R0 = ctx.R0 << 4;
            {
                uint value = ctx.R0;
                // C is set only if the sum wraps past 0xFFFFFFFF.
                uint __cc_result = value + ctx.R1;
                uint __cc_lhs = value;
                uint __cc_rhs = ctx.R1;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = __cc_result < __cc_lhs;
                ctx.V = (int)((__cc_lhs ^ __cc_result) & (__cc_rhs ^ __cc_result)) < 0;
                ctx.R0 = __cc_result;
            }
            // 0x020c4206
            {
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41FA: goto label_020c41fa;
                        case 0x020C4208: goto label_020c4208;
                        case 0x020C4214: goto label_020c4214;
                        case 0x020C421E: goto label_020c421e;
                    }
                    if ((__target & ~1u) - 0x020C41EE < 0x3Au) throw Recomp.JumpError("FUN_020C41EC", 0x020C4206, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c4208:
            // 0x020c4208
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4200, 3, true);
            // R0 is still the base pointer here, so this reads the word at base+52.
            ctx.R1 = Loads.Word(ctx.R0 + 52);
            {
                uint v1 = ctx.R1 - 0u;
                ctx.Z = v1 == 0u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4214, true);
                goto label_020c4214;
            }

            // 0x020c420e
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4200, 3, true);
            // The result is the base+52 word plus 172, copied to R0 with C and V cleared by the
            // add of zero.
            ctx.R1 = ctx.R1 + 172u;
            {
                uint value = ctx.R1;
                uint __cc_result = value + 0u;
                uint __cc_lhs = value;
                uint __cc_rhs = 0u;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = __cc_result < __cc_lhs;
                ctx.V = (int)((__cc_lhs ^ __cc_result) & (__cc_rhs ^ __cc_result)) < 0;
                ctx.R0 = __cc_result;
            }
            // 0x020c4212
            {
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41FA: goto label_020c41fa;
                        case 0x020C4208: goto label_020c4208;
                        case 0x020C4214: goto label_020c4214;
                        case 0x020C421E: goto label_020c421e;
                    }
                    if ((__target & ~1u) - 0x020C41EE < 0x3Au) throw Recomp.JumpError("FUN_020C41EC", 0x020C4212, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c4214:
            // 0x020c4214
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4200, 3, true);
            // The base+56 word replaces the base pointer in R0.
            ctx.R0 = Loads.Word(ctx.R0 + 56);
            {
                uint value = ctx.R0;
                uint __cc_rhs = 0u;
                uint __cc_result = value - __cc_rhs;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = value >= __cc_rhs;
                ctx.V = (int)((value ^ __cc_rhs) & (value ^ __cc_result)) < 0;
            }
            // A zero word here means all three fields were empty, and the fixed constant is
            // returned.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C421E, true);
                goto label_020c421e;
            }

            // 0x020c421a
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4200, 2, true);
            {
                uint value = ctx.R0;
                // The base+56 word plus 48 is returned, with flags set as for any add.
                uint __cc_result = value + 48u;
                uint __cc_lhs = value;
                uint __cc_rhs = 48u;
                ctx.N = (int)__cc_result < 0;
                ctx.Z = __cc_result == 0u;
                ctx.C = __cc_result < __cc_lhs;
                ctx.V = (int)((__cc_lhs ^ __cc_result) & (__cc_rhs ^ __cc_result)) < 0;
                ctx.R0 = __cc_result;
            }
            // 0x020c421c
            {
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41FA: goto label_020c41fa;
                        case 0x020C4208: goto label_020c4208;
                        case 0x020C4214: goto label_020c4214;
                        case 0x020C421E: goto label_020c421e;
                    }
                    if ((__target & ~1u) - 0x020C41EE < 0x3Au) throw Recomp.JumpError("FUN_020C41EC", 0x020C421C, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
            return;

            label_020c421e:
            // 0x020c421e
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C4200, 1, true) + CPUTiming.FetchCycles(0x020C4220, 1, true);
            // This is the all-fields-zero path, returning the same value as the nonzero-byte path.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C4224);
            ctx.R0 = 0x021AB0ACu;
            // 0x020c4220
            {
                uint __target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                if ((__target & ~1u) != returnAddress)
                {
                    switch ((__target & ~1u))
                    {
                        case 0x020C41FA: goto label_020c41fa;
                        case 0x020C4208: goto label_020c4208;
                        case 0x020C4214: goto label_020c4214;
                        case 0x020C421E: goto label_020c421e;
                    }
                    // This is the last exit, and it reports address 0x020C4220 if it throws.
                    if ((__target & ~1u) - 0x020C41EE < 0x3Au) throw Recomp.JumpError("FUN_020C41EC", 0x020C4220, __target);
                    uint __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __target);
                    Recomp.TailJump(ctx, __saved_lr, returnAddress);
                }
                // After the T bit is written, the method returns by falling off its end.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
