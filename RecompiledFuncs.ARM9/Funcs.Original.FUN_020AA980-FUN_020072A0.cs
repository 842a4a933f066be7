/*
 * Runs four guest ARM9 Thumb routines against the ctx register file and NTRModern.ARM9 memory,
 * adding fetch, jump and memory cycles to the scheduler block by block and handling due events
 * once at entry. Routines that make calls save registers on the emulated stack, and they wrap each
 * call so that a pending unwind either resumes at the labelled block after the call or returns at
 * once. Each routine's epilogue compares the return address it pops, or its branch target, with
 * the R14 captured at entry, treats a match as a plain return, and sends any other target back
 * into one of its own blocks or out through IndirectJump. FUN_02007288 fills fields at offsets
 * 0x30 to 0x3B of the structure in R0. FUN_020072A0 reads those fields back, calls FUN_02007254
 * with a descriptor built on its own stack, and then copies or derives fields at offsets 0x20 to
 * 0x2F.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R4 and LR, then calls through the word found at the address stored in the first
        /// word of the structure in R0, with R0 unchanged. After that it calls FUN_020A8C00 with R0
        /// set back to the entry pointer and R1 = 0x24, then returns. The result left in R0 by
        /// FUN_020A8C00 is the routine's result.
        /// </summary>
        public static void FUN_020AA980(RecompContext ctx) {
            Recomp.NoteEntry(0x020AA980u);
            // __original_entry is the caller's return address with the Thumb bit cleared. The
            // epilogue treats a popped LR equal to it as an ordinary return.
            uint __original_entry = (uint)ctx.R14 & ~1u;
            // A pending resume skips the prologue and lands directly after a call. This relies on
            // ctx.R13 and R4 still holding what the interrupted run left in them, because the
            // frame is never pushed again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020AA98Au)) goto __recomp_bb_020AA98A_1;
                if (Recomp.TakePendingResume(0x020AA992u)) goto __recomp_bb_020AA992_1;
            }
            // Five halfword instructions, 0x020AA980 to 0x020AA989, make up the block that ends at
            // the indirect call.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA980u, 5, true);
            Recomp.NoteBlock(ctx, 0x020AA980u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AA980u);
            // This is push {r4, lr}: R4 goes to SP-8 and LR to SP-4, and SP drops by 8 only after
            // both stores, so the writes use the old SP as the base.
            uint __a = (uint)ctx.R13;
            uint __frame = __a - 0x8u;
            NTRModern.ARM9.Memory.Write32(__frame + 0x0u, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(__frame + 0x4u, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame, 2, true);
            ctx.R13 = __a - 0x8u;
            ctx.R1 = Loads.Word((uint)ctx.R0);
            // An add of zero copies R0 into R4 and sets flags. C and V always come out false here,
            // because a zero addend can neither carry nor overflow.
            uint __rhs = 0x0u;
            uint __lhs = (uint)ctx.R0;
            uint __result = __lhs + (uint)__rhs;
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0u;
            ctx.C = __result < __lhs;
            ctx.V = ((int)((__lhs ^ __result) & (__rhs ^ __result)) < 0);
            ctx.R4 = (uint)__result;
            // Second load: the target is the word at the address that the first word of the
            // structure points to.
            ctx.R1 = Loads.Word((uint)ctx.R1);
            uint __target = (uint)ctx.R1;
            // 0x020AA98B is the return site 0x020AA98A with bit 0 set to mark Thumb. LookupFunc
            // resolves the target at run time because it comes from memory.
            ctx.R14 = 0x020AA98Bu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
            ctx.R14 = 0x020AA98Bu;
            Recomp.LookupFunc((uint)(__target)).Invoke(ctx);
            // If an unwind is in progress and it is not aimed at 0x020AA98A, the routine returns
            // at once. Otherwise control falls into the next block as if the call had returned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA98Au)) return;
            __recomp_bb_020AA98A_1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA980u, 4, true);
            // R0 is rebuilt from R4, the pointer passed in at entry, so FUN_020A8C00 gets that
            // pointer whatever the indirect call left in R0.
            uint __rhs__1 = 0x0u;
            uint __lhs__1 = (uint)ctx.R4;
            uint __result__1 = __lhs__1 + (uint)__rhs__1;
            ctx.C = __result__1 < __lhs__1;
            ctx.V = ((int)((__lhs__1 ^ __result__1) & (__rhs__1 ^ __result__1)) < 0);
            ctx.R0 = (uint)__result__1;
            // A move of an immediate updates only N and Z, and for 0x24 both are false. C and V
            // keep the values set by the add above.
            uint __imm = 0x24u;
            ctx.N = (int)__imm < 0;
            ctx.Z = __imm == 0u;
            ctx.R1 = __imm;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020AA993u;
            Recomp.PushActiveCall(0x020AA992u);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA992u)) return;
            __recomp_bb_020AA992_1:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA980u, 1, true);
            // This is pop {r4, pc}: R4 is restored from [SP] and the return target is read from
            // [SP+4] before SP rises by 8.
            uint __addr = (uint)ctx.R13;
            uint __frame__1 = __addr + 0x0u;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0x0u);
            uint __target__1 = (uint)NTRModern.ARM9.Memory.Read32(__frame__1 + 0x4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame__1, 2, false);
            ctx.R13 = __addr + 0x8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target__1, (__target__1 & 1u) != 0u);
            if ((__target__1 & ~1u) != __original_entry) {
                // A popped address of 0x020AA98A re-enters the block after the indirect call
                // instead of leaving the routine.
                if ((__target__1 & ~1u) == 0x020AA98Au) goto __recomp_bb_020AA98A_1;
                // Unsigned subtraction lets one compare cover both ends of 0x020AA982 to
                // 0x020AA993, since lower addresses wrap to huge values. For example, 0x020AA990
                // gives 0xE, which is less than 0x12, so it throws because that address starts no
                // block here.
                if ((__target__1 & ~1u) - 0x020AA982u < 0x12u) throw Recomp.JumpError(nameof(FUN_020AA980), 0x020AA992u, __target__1);
                // For targets outside the routine, R14 is read before IndirectJump runs, and
                // TailJump receives that value along with __original_entry.
                uint __retAddr = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, __target__1);
                Recomp.TailJump(ctx, __retAddr, __original_entry);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, so the state after
            // return follows that bit.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | (((uint)__target__1 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3 to R7 and LR, then reads a chain from the descriptor in R0: R4 = [R0], R6 =
        /// [R4+0x20], then the word at R6+0x1C. If that word is nonzero, it calls FUN_01FF9A60 with
        /// R0 = [descriptor+4] and returns 0. If it is zero, it calls the function pointer found at
        /// [R6+0x20] and passes that call's result as R1 to FUN_020061F4, and it returns
        /// FUN_020061F4's R0. Both paths then add the incoming R2 to [descriptor+4].
        /// </summary>
        public static void FUN_02007254(RecompContext ctx) {
            Recomp.NoteEntry(0x02007254u);
            uint __original_entry = (uint)ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0200726Au)) goto __recomp_bb_0200726A_1;
                if (Recomp.TakePendingResume(0x0200726Eu)) goto __recomp_bb_0200726E_1;
                if (Recomp.TakePendingResume(0x02007278u)) goto __recomp_bb_02007278_1;
                if (Recomp.TakePendingResume(0x02007280u)) goto __recomp_bb_02007280_1;
            }
            // The fetch cost is split at the 0x20-byte boundary: six halfwords from 0x02007254 to
            // 0x0200725F, plus two from 0x02007260, which reach the branch.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02007240u, 6, true) + CPUTiming.FetchCycles(0x02007260u, 2, true);
            Recomp.NoteBlock(ctx, 0x02007254u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007254u);
            // This is push {r3-r7, lr}: six words, 0x18 bytes, with LR at the highest slot,
            // SP+0x14.
            uint __a = (uint)ctx.R13;
            uint __frame = __a - 0x18u;
            NTRModern.ARM9.Memory.Write32(__frame + 0x0u, (uint)ctx.R3);
            NTRModern.ARM9.Memory.Write32(__frame + 0x4u, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(__frame + 0x8u, (uint)ctx.R5);
            NTRModern.ARM9.Memory.Write32(__frame + 0xCu, (uint)ctx.R6);
            NTRModern.ARM9.Memory.Write32(__frame + 0x10u, (uint)ctx.R7);
            NTRModern.ARM9.Memory.Write32(__frame + 0x14u, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame, 6, true);
            ctx.R13 = __a - 0x18u;
            // R5 holds the descriptor pointer and R7 the incoming R2 for the whole routine. Both
            // survive the calls below because the epilogue is what restores them.
            ctx.R5 = (uint)ctx.R0;
            ctx.R4 = Loads.Word((uint)ctx.R5);
            ctx.R7 = (uint)ctx.R2;
            ctx.R6 = Loads.Word((uint)ctx.R4 + 0x20u);
            ctx.R0 = Loads.Word((uint)ctx.R6 + 0x1Cu);
            // The compare sets Z only when the word at R6+0x1C is zero, and only that case
            // branches to 0x0200726E.
            uint __rhs = 0x0u;
            uint __lhs = (uint)ctx.R0;
            uint __result = __lhs - __rhs;
            ctx.N = (int)__result < 0;
            ctx.Z = __result == 0u;
            ctx.C = __lhs >= __rhs;
            ctx.V = ((int)((__lhs ^ __rhs) & (__lhs ^ __result)) < 0);
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200726Eu, true);
                goto __recomp_bb_0200726E_1;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02007260u, 3, true);
            // On the nonzero path, the word at descriptor+4 becomes R0 for FUN_01FF9A60, while R1
            // to R3 pass through as they were at entry.
            ctx.R0 = Loads.Word((uint)ctx.R5 + 0x4u);
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x0200726Bu;
            Recomp.PushActiveCall(0x0200726Au);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200726Au)) return;
            __recomp_bb_0200726A_1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02007260u, 2, true);
            // Whatever FUN_01FF9A60 returned is replaced by 0, so this path always returns 0.
            ctx.R0 = 0x0u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02007280u, true);
            goto __recomp_bb_02007280_1;
            __recomp_bb_0200726E_1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02007260u, 5, true);
            // The indirect call gets R0 = R4, R2 = [descriptor+4] and R3 = the incoming R2, and R1
            // is still the incoming R1. R6 is reloaded from R6+0x20 to supply the target.
            ctx.R2 = Loads.Word((uint)ctx.R5 + 0x4u);
            ctx.R6 = Loads.Word((uint)ctx.R6 + 0x20u);
            ctx.R0 = (uint)ctx.R4;
            uint __rhs__1 = (uint)0x0u;
            uint __lhs__1 = (uint)ctx.R7;
            uint __result__1 = __lhs__1 + __rhs__1;
            ctx.N = (int)__result__1 < 0;
            ctx.Z = __result__1 == 0u;
            ctx.C = __result__1 < __lhs__1;
            ctx.V = ((int)((__lhs__1 ^ __result__1) & (__rhs__1 ^ __result__1)) < 0);
            ctx.R3 = (uint)__result__1;
            uint __target = (uint)ctx.R6;
            ctx.R14 = 0x02007279u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
            ctx.R14 = 0x02007279u;
            Recomp.LookupFunc((uint)(__target)).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007278u)) return;
            __recomp_bb_02007278_1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02007260u, 4, true);
            // The indirect call's R0 result moves to R1, with flags set from it, for the call to
            // FUN_020061F4.
            uint __rhs__2 = (uint)0x0u;
            uint __lhs__2 = (uint)ctx.R0;
            uint __result__2 = __lhs__2 + __rhs__2;
            ctx.N = (int)__result__2 < 0;
            ctx.Z = __result__2 == 0u;
            ctx.C = __result__2 < __lhs__2;
            ctx.V = ((int)((__lhs__2 ^ __result__2) & (__rhs__2 ^ __result__2)) < 0);
            ctx.R1 = (uint)__result__2;
            // R0 for FUN_020061F4 is the word at R4+8.
            ctx.R0 = Loads.Word((uint)ctx.R4 + 0x8u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020061F4u, true);
            ctx.R14 = 0x02007281u;
            Recomp.PushActiveCall(0x02007280u);
            Funcs.FUN_020061F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007280u)) return;
            __recomp_bb_02007280_1:
            uint __target__1;
            // The loop body runs once on every path, because each path leaves it through a goto, a
            // throw or the break.
            while (true) {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007280u, 4, true);
                // Advances [descriptor+4] by the incoming R2, modulo 2^32. For example, 0x100 with
                // R2 = 8 becomes 0x108. This happens after the calls, so the callees saw the value
                // from before the advance.
                ctx.R1 = Loads.Word((uint)ctx.R5 + 0x4u);
                uint __lhs__3 = (uint)ctx.R1;
                uint __rhs__3 = (uint)ctx.R7;
                uint __result__3 = __lhs__3 + __rhs__3;
                ctx.N = (int)__result__3 < 0;
                ctx.Z = __result__3 == 0u;
                ctx.C = __result__3 < __lhs__3;
                ctx.V = ((int)((__lhs__3 ^ __result__3) & (__rhs__3 ^ __result__3)) < 0);
                ctx.R1 = (uint)__result__3;
                NTRModern.ARM9.Memory.Write32((uint)ctx.R5 + 0x4u, (uint)ctx.R1);
                uint __addr = (uint)ctx.R13;
                uint __frame__1 = __addr + 0x0u;
                // This is pop {r3-r7, pc}. R0 is not touched here, so the value returned is
                // whatever R0 held on the path taken.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0x0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0x4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0x8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0xCu);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0x10u);
                __target__1 = (uint)NTRModern.ARM9.Memory.Read32(__frame__1 + 0x14u);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame__1, 6, false);
                ctx.R13 = __addr + 0x18u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target__1, (__target__1 & 1u) != 0u);
                // A return to the entry caller finishes normally. Targets 0x0200726E, 0x02007278
                // and 0x02007280 re-enter those blocks instead.
                if ((__target__1 & ~1u) == __original_entry) goto __recomp_bb_02007290_1;
                switch (__target__1 & ~1u) {
                case 0x0200726Eu: goto __recomp_bb_0200726E_1;
                case 0x02007278u: goto __recomp_bb_02007278_1;
                case 0x02007280u: goto __recomp_bb_02007280_1;
                }
                // Any other target from 0x02007256 to 0x02007287 (0x32 bytes) starts no block and
                // raises JumpError.
                if ((__target__1 & ~1u) - 0x02007256u < 0x32u) throw Recomp.JumpError(nameof(FUN_02007254), 0x02007286u, __target__1);
                uint __retAddr = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, __target__1);
                Recomp.TailJump(ctx, __retAddr, __original_entry);
                break;
            }
            __recomp_bb_02007290_1:
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | (((uint)__target__1 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Needs no frame and makes no calls. It stores the halfword R1 at R0+0x34, copies the word
        /// at R0+8 to R0+0x30, and zeroes the halfword at R0+0x36 and the word at R0+0x38. It then
        /// branches to 0x020077F5 with R0 unchanged, R1 = 2 and R2 = 1. With no call sites, there
        /// is no resume point to check.
        /// </summary>
        public static void FUN_02007288(RecompContext ctx) {
            Recomp.NoteEntry(0x02007288u);
            uint __original_entry = (uint)ctx.R14 & ~1u;
            // Ten halfwords from 0x02007288 cover every instruction up to the branch at
            // 0x0200729A, with 0x02007280 as the 0x20-byte base.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02007280u, 10, true);
            Recomp.NoteBlock(ctx, 0x02007288u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007288u);
            ctx.R2 = Loads.Word((uint)ctx.R0 + 0x8u);
            NTRModern.ARM9.Memory.Write16((uint)ctx.R0 + 0x34u, (ushort)(uint)ctx.R1);
            ctx.R1 = (uint)0x0u;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R0 + 0x30u, (uint)ctx.R2);
            // Charges the read of the constant word at 0x0200729C, from which R3's target is
            // loaded. Bit 0 of 0x020077F5 is set, so the jump enters Thumb state.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200729Cu);
            ctx.R3 = (uint)0x020077F5u;
            NTRModern.ARM9.Memory.Write16((uint)ctx.R0 + 0x36u, (ushort)(uint)ctx.R1);
            NTRModern.ARM9.Memory.Write32((uint)ctx.R0 + 0x38u, (uint)ctx.R1);
            ctx.R1 = (uint)0x2u;
            // The move of 1 into R2 sets N and Z from 1, so both are false at the branch.
            uint __imm = 0x1u;
            ctx.N = (int)__imm < 0;
            ctx.Z = __imm == 0u;
            ctx.R2 = __imm;
            uint __target = (uint)ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
            // Unless the constant equals the caller's return address, the branch goes out through
            // IndirectJump.
            if ((__target & ~1u) != __original_entry) {
                // A target from 0x0200728A to 0x0200729F falls inside this routine, where no block
                // can receive it, so it throws.
                if ((__target & ~1u) - 0x0200728Au < 0x16u) throw Recomp.JumpError(nameof(FUN_02007288), 0x0200729Au, __target);
                uint __retAddr = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __retAddr, __original_entry);
            }
            // On this path the Thumb bit is taken from ctx.R14, not from __target.
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | (((uint)ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3 to R7 and LR and reserves 0x10 local bytes. It builds a two-word descriptor at
        /// SP: word 0 is [obj+8], and word 1 is [[obj+8]+0x20]+0xC plus eight times the halfword at
        /// obj+0x34. FUN_02007254 receives that descriptor with R1 = SP+8 and R2 = 8. A nonzero
        /// result from it is returned as is. A zero result copies obj+0x30..0x3B to obj+0x20..0x2B,
        /// may overwrite obj+0x26 and obj+0x28 from the locals, stores the low 12 bits of the
        /// halfword at SP+0xE to obj+0x2C, and returns 0.
        /// </summary>
        public static void FUN_020072A0(RecompContext ctx) {
            Recomp.NoteEntry(0x020072A0u);
            uint __original_entry = (uint)ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020072C4u)) goto __recomp_bb_020072C4_1;
                if (Recomp.TakePendingResume(0x020072F0u)) goto __recomp_bb_020072F0_1;
                if (Recomp.TakePendingResume(0x020072FAu)) goto __recomp_bb_020072FA_1;
            }
            // Sixteen halfwords from 0x020072A0 plus two from 0x020072C0 make 0x24 bytes, ending
            // just before the return site 0x020072C4.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020072A0u, 16, true) + CPUTiming.FetchCycles(0x020072C0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020072A0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020072A0u);
            uint __a = (uint)ctx.R13;
            uint __frame = __a - 0x18u;
            NTRModern.ARM9.Memory.Write32(__frame + 0x0u, (uint)ctx.R3);
            NTRModern.ARM9.Memory.Write32(__frame + 0x4u, (uint)ctx.R4);
            NTRModern.ARM9.Memory.Write32(__frame + 0x8u, (uint)ctx.R5);
            NTRModern.ARM9.Memory.Write32(__frame + 0xCu, (uint)ctx.R6);
            NTRModern.ARM9.Memory.Write32(__frame + 0x10u, (uint)ctx.R7);
            NTRModern.ARM9.Memory.Write32(__frame + 0x14u, (uint)ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame, 6, true);
            ctx.R13 = __a - 0x18u;
            // SUB SP, #0x10 sets no flags. The locals it reserves are SP+0..7 for the descriptor
            // and SP+8..0xF for the area whose address goes in R1.
            uint __rhs = 0x10u;
            uint __lhs = (uint)ctx.R13;
            uint __result = __lhs - __rhs;
            ctx.R13 = (uint)__result;
            ctx.R5 = (uint)ctx.R0;
            ctx.R0 = Loads.Word((uint)ctx.R5 + 0x8u);
            ctx.R4 = (uint)ctx.R5;
            ctx.R6 = Loads.Word((uint)ctx.R0 + 0x20u);
            // R4 = obj+0x30, the field block that FUN_02007288 fills. Later reads at R4+4, +6 and
            // +8 reach obj+0x34, +0x36 and +0x38.
            ctx.R4 = (uint)ctx.R4 + 0x30u;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R13 + 0x0u, (uint)ctx.R0);
            ctx.R0 = Loads.Halfword((uint)ctx.R4 + 0x4u);
            ctx.R1 = Loads.Word((uint)ctx.R6 + 0xCu);
            ctx.R2 = (uint)0x8u;
            // A halfword index scaled by 8 selects an 8-byte record. For example, index 3 adds
            // 0x18 to the base read from R6+0xC.
            ctx.R0 = (uint)ctx.R0 << 3;
            uint __rhs__1 = (uint)ctx.R0;
            uint __lhs__1 = (uint)ctx.R1;
            uint __result__1 = __lhs__1 + __rhs__1;
            ctx.N = (int)__result__1 < 0;
            ctx.Z = __result__1 == 0u;
            ctx.C = __result__1 < __lhs__1;
            ctx.V = ((int)((__lhs__1 ^ __result__1) & (__rhs__1 ^ __result__1)) < 0);
            ctx.R0 = (uint)__result__1;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R13 + 0x4u, (uint)ctx.R0);
            ctx.R0 = (uint)ctx.R13;
            ctx.R1 = (uint)ctx.R13 + 0x8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02007254u, true);
            ctx.R14 = 0x020072C5u;
            Recomp.PushActiveCall(0x020072C4u);
            Funcs.FUN_02007254(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020072C4u)) return;
            __recomp_bb_020072C4_1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020072C0u, 2, true);
            // Only Z is updated. R7 keeps the result so that the shared epilogue can return it
            // after the registers are restored.
            ctx.Z = ((uint)ctx.R0 == 0x0u);
            ctx.R7 = (uint)ctx.R0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020072FAu, true);
                goto __recomp_bb_020072FA_1;
            }
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020072C0u, 10, true);
            // This is ldmia/stmia: 8 bytes from obj+0x30 go to obj+0x20. R3 and R2 then advance by
            // 8, so the next word copies obj+0x38 to obj+0x28.
            ctx.R3 = (uint)ctx.R4;
            ctx.R2 = (uint)ctx.R5;
            uint __addr = (uint)ctx.R3;
            uint __frame__1 = __addr + 0x0u;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0x0u);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(__frame__1 + 0x4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame__1, 2, false);
            ctx.R3 = (uint)ctx.R3 + 0x8u;
            ctx.R2 = (uint)ctx.R2 + 0x20u;
            uint __addr__1 = (uint)ctx.R2;
            uint __frame__2 = __addr__1 + 0x0u;
            NTRModern.ARM9.Memory.Write32(__frame__2 + 0x0u, (uint)ctx.R0);
            NTRModern.ARM9.Memory.Write32(__frame__2 + 0x4u, (uint)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame__2, 2, true);
            ctx.R2 = (uint)ctx.R2 + 0x8u;
            ctx.R0 = Loads.Word((uint)ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)ctx.R2 + 0x0u, (uint)ctx.R0);
            // A nonzero halfword at obj+0x36 or word at obj+0x38 skips the override. When both are
            // 0, as FUN_02007288 leaves them, obj+0x26 and obj+0x28 are rewritten.
            ctx.R0 = Loads.Halfword((uint)ctx.R4 + 0x6u);
            ctx.Z = ((uint)ctx.R0 == 0x0u);
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020072F0u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020072C0u, 2, true) + CPUTiming.FetchCycles(0x020072E0u, 1, true);
                ctx.R0 = Loads.Word((uint)ctx.R4 + 0x8u);
                ctx.Z = ((uint)ctx.R0 == 0x0u);
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020072F0u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020072E0u, 7, true);
                    // obj+0x26 gets the halfword at SP+0xC, and obj+0x28 gets the base [R6+0xC]
                    // plus the word at SP+8. Both come from the area at SP+8 that FUN_02007254 had
                    // access to through R1.
                    ctx.R0 = (uint)ctx.R13;
                    ctx.R0 = Loads.Halfword((uint)ctx.R0 + 0xCu);
                    NTRModern.ARM9.Memory.Write16((uint)ctx.R5 + 0x26u, (ushort)(uint)ctx.R0);
                    ctx.R1 = Loads.Word((uint)ctx.R6 + 0xCu);
                    ctx.R0 = Loads.Word((uint)ctx.R13 + 0x8u);
                    ctx.R0 = (uint)(ctx.R1 + ctx.R0);
                    NTRModern.ARM9.Memory.Write32((uint)ctx.R5 + 0x28u, (uint)ctx.R0);
                }
            }
            __recomp_bb_020072F0_1:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020072E0u, 5, true);
            ctx.R0 = (uint)ctx.R13;
            ctx.R1 = Loads.Halfword((uint)ctx.R0 + 0xEu);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007300u);
            // Masking with 0xFFF keeps bits 0 to 11. For example, 0xA123 stores 0x123 as a full
            // word at obj+0x2C.
            ctx.R0 = (uint)0xFFFu;
            ctx.R0 = (uint)ctx.R0 & (uint)ctx.R1;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R5 + 0x2Cu, (uint)ctx.R0);
            __recomp_bb_020072FA_1:
            uint __target;
            while (true) {
                // R0 is set from R7, so the routine returns FUN_02007254's result: nonzero on the
                // early exit and 0 after the field updates.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020072E0u, 3, true);
                uint __rhs__2 = (uint)0x0u;
                uint __lhs__2 = (uint)ctx.R7;
                uint __result__2 = __lhs__2 + __rhs__2;
                ctx.N = (int)__result__2 < 0;
                ctx.Z = __result__2 == 0u;
                ctx.C = __result__2 < __lhs__2;
                ctx.V = ((int)((__lhs__2 ^ __result__2) & (__rhs__2 ^ __result__2)) < 0);
                ctx.R0 = (uint)__result__2;
                // The 0x10 local bytes are released before the pop, so the pop reads the six saved
                // words at their pushed offsets.
                ctx.R13 = (uint)ctx.R13 + 0x10u;
                uint __addr__2 = (uint)ctx.R13;
                uint __frame__3 = __addr__2 + 0x0u;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(__frame__3 + 0x0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__frame__3 + 0x4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__frame__3 + 0x8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__frame__3 + 0xCu);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(__frame__3 + 0x10u);
                __target = (uint)NTRModern.ARM9.Memory.Read32(__frame__3 + 0x14u);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__frame__3, 6, false);
                ctx.R13 = __addr__2 + 0x18u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0u);
                // Matching the entry caller's address ends the routine. Targets 0x020072F0 and
                // 0x020072FA re-enter those blocks.
                if ((__target & ~1u) == __original_entry) goto __recomp_bb_020072D4_1;
                switch (__target & ~1u) {
                case 0x020072F0u: goto __recomp_bb_020072F0_1;
                case 0x020072FAu: goto __recomp_bb_020072FA_1;
                }
                // Targets from 0x020072A2 to 0x02007303 (0x62 bytes) that start no block raise
                // JumpError.
                if ((__target & ~1u) - 0x020072A2u < 0x62u) throw Recomp.JumpError(nameof(FUN_020072A0), 0x020072FEu, __target);
                uint __retAddr = (uint)ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __retAddr, __original_entry);
                break;
            }
            __recomp_bb_020072D4_1:
            ctx.WriteCPSR((ctx.CPSR & ~(0x20u)) | (((uint)__target & 1u) << 5), 0xFF);
        }
    }
}
