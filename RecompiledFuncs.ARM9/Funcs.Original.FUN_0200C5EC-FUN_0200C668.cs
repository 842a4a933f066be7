/*
 * Four Thumb routines run on a RecompContext register file, using Memory and Loads for memory
 * access and adding their cost to Scheduler.Cycles as they go. Each routine records the caller's
 * return address, saves registers to the emulated stack, does its work, then restores them and
 * checks the popped address against the recorded one. Three routines call other Funcs entries and
 * place a resume label right after each call. At entry, a pending resume jumps straight to the
 * matching label. After a call, an unwinding state can make the routine return at once without
 * running its epilogue.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Merges two words from the block at R0 into one 16-bit I/O halfword at the address loaded
        /// from the pool. The word at [R0] goes into bits 2–3, then the word at [R0+4] goes into
        /// bit 4, using one read-modify-write per field. R0 through R4 and the N, Z and C flags are
        /// left as a Thumb PUSH/BIC/ORRS/POP sequence would leave them.
        /// </summary>
        public static void FUN_0200C5EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200C5ECu);
            // ARM Thumb bit tail-sentinel return target.
            uint returnAddr = ctx.R14 & ~1u;
            // 0x0200C5EC
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200C5E0u, 10, true) + CPUTiming.FetchCycles(0x0200C600u, 8, true);
            // Every block start is recorded, and pending scheduler events run before the block's
            // body once Cycles has reached NextEvent.
            Recomp.NoteBlock(ctx, 0x0200C5ECu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200C5ECu);
            // The emulated stack grows downward, so two words are stored below R13 before R13 is
            // lowered by 8. The same slots are read back by the POP later in this routine.
            uint push_sp = ctx.R13;
            uint push_base = push_sp - 8u;
            Memory.Write32(push_base, ctx.R3);
            Memory.Write32(push_base + 4u, ctx.R4);
            // SequentialSaving is subtracted because the registers after the first one in a
            // multi-register transfer cost less than separate accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base, 2, true);   // PUSH {r3,r4}
            ctx.R13 = push_sp - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C610u);
            ctx.R1 = 0x04000204u;   // LDR [pool]
            // R4 is loaded with the first field. The halfword is read fresh, so bits outside the
            // cleared mask keep their current hardware value.
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R2 = 12u;
            // Mask 12 clears bits 2 and 3 before the new field is ORed in. The shift is not
            // masked, so only [R0] values 0–3 stay inside those two bits. For example, halfword
            // 0x000F with [R0] = 1 gives 0x0003 | 0x0004 = 0x0007.
            ctx.R3 = ctx.R3 & ~ctx.R2;   // BIC
            ctx.R2 = ctx.R4 << 2;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);   // STRH
            ctx.R3 = Loads.Word(ctx.R0 + 4u);
            // The halfword is read again after the first store, so the second update starts from
            // the value just written.
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R0 = 16u;
            ctx.R2 = ctx.R2 & ~ctx.R0;   // BIC
            uint shifted = ctx.R3 << 4;
            // A logical shift left by 4 moves bit 28 out last, so that bit becomes the carry flag.
            ctx.C = (ctx.R3 & 0x10000000u) != 0;   // LSLS
            ctx.R0 = shifted;
            uint merged = ctx.R0 | ctx.R2;
            // N and Z come from the full 32-bit OR result, even though only its low 16 bits are
            // stored.
            ctx.N = (int)merged < 0;
            ctx.Z = merged == 0;
            ctx.R0 = merged;   // ORRS
            Memory.Write16(ctx.R1, (ushort)ctx.R0);   // STRH
            // The saved R3 and R4 are restored from the two stack slots, and R13 is raised back by
            // 8 to match the earlier PUSH.
            uint pop_sp = ctx.R13;
            uint pop_base = pop_sp;
            ctx.R3 = Memory.Read32(pop_base);
            ctx.R4 = Memory.Read32(pop_base + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 2, false);   // POP {r3,r4}
            ctx.R13 = pop_sp + 8u;
            uint ret = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0);   // BX lr
            // A return target other than the address recorded at entry is either an internal
            // branch or a jump elsewhere. The unsigned subtraction wraps addresses below
            // 0x0200C5EE to large values, so one compare tests the whole range [0x0200C5EE,
            // 0x0200C614) and throws for it.
            if ((ret & ~1u) != returnAddr)
            {
                if ((ret & ~1u) - 0x0200C5EEu < 0x26u)
                    throw Recomp.JumpError("FUN_0200C5EC", 0x0200C60Eu, ret);
                // Any outside target runs through IndirectJump, and TailJump then continues toward
                // the recorded return address using the link value held before the jump.
                uint tail_lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, tail_lr, returnAddr);
            }
            // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of the return address and
            // cleared when that bit is 0. The other bits in the 0xFF field keep their current
            // values.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Loops until either a bit-6 test or a check fails. R0 (kept in R5) and R1 (kept in R4,
        /// the pointer to a two-word record) are the inputs. Each pass stores FUN_02004984's result
        /// at [R4+4] and the bit-6 result at [R4], then continues only while that bit is clear and
        /// FUN_02002E80(R5) returns nonzero.
        /// </summary>
        public static void FUN_0200C614(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200C614u);
            // ARM Thumb bit tail-sentinel return target.
            uint returnAddr = ctx.R14 & ~1u;
            // A pending resume can name any call site in the loop. The matching label is entered
            // directly, skipping the prologue, because registers and stack are expected to be
            // already set up for that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200C61Eu)) goto resume_0200C61E;
                if (Recomp.TakePendingResume(0x0200C622u)) goto resume_0200C622;
                if (Recomp.TakePendingResume(0x0200C62Au)) goto resume_0200C62A;
                if (Recomp.TakePendingResume(0x0200C636u)) goto resume_0200C636;
                if (Recomp.TakePendingResume(0x0200C640u)) goto resume_0200C640;
                if (Recomp.TakePendingResume(0x0200C646u)) goto resume_0200C646;
                if (Recomp.TakePendingResume(0x0200C648u)) goto block_0200C648;
            }
            // 0x0200C614
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C600u, 5, true);
            Recomp.NoteBlock(ctx, 0x0200C614u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200C614u);
            // Six words are pushed (R3–R7 and the link register), which lowers R13 by 24. The
            // saved R14 is later popped as the return address.
            uint push_sp = ctx.R13;
            uint push_base = push_sp - 24u;
            Memory.Write32(push_base, ctx.R3);
            Memory.Write32(push_base + 4u, ctx.R4);
            Memory.Write32(push_base + 8u, ctx.R5);
            Memory.Write32(push_base + 12u, ctx.R6);
            Memory.Write32(push_base + 16u, ctx.R7);
            Memory.Write32(push_base + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base, 6, true);   // PUSH {r3-r7,r14}
            ctx.R13 = push_sp - 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200C64Cu);
            // R5, R4, R6 and R7 carry values across every call in the loop. This relies on callees
            // preserving R4–R7, as the ARM calling convention requires.
            ctx.R7 = 0x02FFFFE8u;   // LDR [pool]
            // ADDS with #0 acts as a flag-setting move. C and V always come out clear, and here N
            // and Z stay as left by the MOVS below.
            ctx.R5 = ctx.R0;
            uint add_lhs0 = ctx.R1;
            uint add_rhs0 = 0u;
            uint add_res0 = add_lhs0 + add_rhs0;
            ctx.C = add_res0 < add_lhs0;   // ADDS Rd, Rs, #0
            ctx.V = (int)((add_lhs0 ^ add_res0) & (add_rhs0 ^ add_res0)) < 0;
            ctx.R4 = add_res0;
            uint mask = 64u;
            ctx.N = (int)mask < 0;
            ctx.Z = mask == 0;
            ctx.R6 = mask;   // MOVS
            // Loop head, reached both from the setup above and from the back branch at the end of
            // the body.
            resume_0200C61E: ;
            // 0x0200C61E
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C600u, 1, true) + CPUTiming.FetchCycles(0x0200C620u, 1, true);
            Recomp.NoteBlock(ctx, 0x0200C61Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200C61Eu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
            // The link value is the call's next address with bit 0 set, marking a Thumb return.
            // PushActiveCall records the same address without that bit.
            ctx.R14 = 0x0200C623u;
            Recomp.PushActiveCall(0x0200C622u);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this routine carries on past the call only if TryResumeAt accepts
            // this exact address. Otherwise it returns immediately, leaving its stack frame in
            // place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C622u)) return;
            resume_0200C622: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C620u, 4, true);
            Memory.Write32(ctx.R4 + 4u, ctx.R0);   // STR [Rb + 4]
            uint add_lhs1 = ctx.R7;
            uint add_rhs1 = 0u;
            uint add_res1 = add_lhs1 + add_rhs1;
            ctx.N = (int)add_res1 < 0;
            ctx.Z = add_res1 == 0;
            ctx.C = add_res1 < add_lhs1;   // ADDS Rd, Rs, #0
            ctx.V = (int)((add_lhs1 ^ add_res1) & (add_rhs1 ^ add_res1)) < 0;
            ctx.R0 = add_res1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002F04u, true);
            ctx.R14 = 0x0200C62Bu;
            Recomp.PushActiveCall(0x0200C62Au);
            Funcs.FUN_02002F04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C62Au)) return;
            resume_0200C62A: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C620u, 3, true);
            // R6 holds 64, so only bit 6 of FUN_02002F04's result survives. A result of 0x45
            // stores 0x40 at [R4] and leaves the loop, while 0x05 stores 0 and continues.
            uint and_res = ctx.R0 & ctx.R6;
            ctx.N = (int)and_res < 0;
            ctx.Z = and_res == 0;
            ctx.R0 = and_res;   // ANDS
            Memory.Write32(ctx.R4, ctx.R0);   // STR [Rb]
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C648u, true);
                goto block_0200C648;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C620u, 3, true);
            // FUN_02002E80 receives the R0 value saved on entry. A zero result ends the loop.
            uint add_lhs2 = ctx.R5;
            uint add_rhs2 = 0u;
            uint add_res2 = add_lhs2 + add_rhs2;
            ctx.N = (int)add_res2 < 0;
            ctx.Z = add_res2 == 0;
            ctx.C = add_res2 < add_lhs2;   // ADDS Rd, Rs, #0
            ctx.V = (int)((add_lhs2 ^ add_res2) & (add_rhs2 ^ add_res2)) < 0;
            ctx.R0 = add_res2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E80u, true);
            ctx.R14 = 0x0200C637u;
            Recomp.PushActiveCall(0x0200C636u);
            Funcs.FUN_02002E80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C636u)) return;
            resume_0200C636: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C620u, 2, true);
            uint cmp_lhs0 = ctx.R0;
            uint cmp_rhs0 = 0u;
            uint cmp_res0 = cmp_lhs0 - cmp_rhs0;
            ctx.N = (int)cmp_res0 < 0;
            ctx.Z = cmp_res0 == 0;
            ctx.C = cmp_lhs0 >= cmp_rhs0;   // CMP Rd, #0
            ctx.V = (int)((cmp_lhs0 ^ cmp_rhs0) & (cmp_lhs0 ^ cmp_res0)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C648u, true);
                goto block_0200C648;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C620u, 3, true);
            // The word stored at [R4+4] earlier in this pass is passed to FUN_02004998.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);   // LDR [Rb + 4]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200C641u;
            Recomp.PushActiveCall(0x0200C640u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C640u)) return;
            resume_0200C640: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C640u, 3, true);
            // FUN_0200056A is called with argument 1 before the loop starts over.
            uint one = 1u;
            ctx.N = (int)one < 0;
            ctx.Z = one == 0;
            ctx.R0 = one;   // MOVS
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200056Au, true);
            ctx.R14 = 0x0200C647u;
            Recomp.PushActiveCall(0x0200C646u);
            Funcs.FUN_0200056A(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C646u)) return;
            resume_0200C646: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C640u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C61Eu, true);
            goto resume_0200C61E;
            // Shared exit reached from both loop checks. It restores R3–R7 and takes the return
            // address from the slot where the link register was pushed.
            block_0200C648: ;   // 0x0200C648
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200C640u, 1, true);
            uint pop_sp = ctx.R13;
            uint pop_base = pop_sp;
            ctx.R3 = Memory.Read32(pop_base);
            ctx.R4 = Memory.Read32(pop_base + 4u);
            ctx.R5 = Memory.Read32(pop_base + 8u);
            ctx.R6 = Memory.Read32(pop_base + 12u);
            ctx.R7 = Memory.Read32(pop_base + 16u);
            uint ret = Memory.Read32(pop_base + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 6, false);   // POP {r3-r7,pc}
            ctx.R13 = pop_sp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
            // When the popped address differs from the recorded one, the two internal block
            // addresses branch back to their labels. Any other address in [0x0200C616, 0x0200C650)
            // throws, and addresses outside that range are handled as indirect jumps.
            if ((ret & ~1u) != returnAddr)
            {
                uint target = ret & ~1u;
                if (target == 0x0200C61Eu) goto resume_0200C61E;
                if (target == 0x0200C648u) goto block_0200C648;
                if ((ret & ~1u) - 0x0200C616u < 0x3Au)
                    throw Recomp.JumpError("FUN_0200C614", 0x0200C648u, ret);
                uint tail_lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, tail_lr, returnAddr);
            }
            // The Thumb bit is taken from the popped address, as in the other routines.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes R1 as a pointer to a record. If the record's first word is zero, FUN_02002E78 is
        /// called with the caller's R0 and R1 = 0. In both cases FUN_02004998 is then called with
        /// the record's second word.
        /// </summary>
        public static void FUN_0200C650(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200C650u);
            // ARM Thumb bit tail-sentinel return target.
            uint returnAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200C65Eu)) goto resume_0200C65E;
                if (Recomp.TakePendingResume(0x0200C664u)) goto resume_0200C664;
            }
            // 0x0200C650
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C640u, 5, true);
            Recomp.NoteBlock(ctx, 0x0200C650u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200C650u);
            uint push_sp = ctx.R13;
            uint push_base = push_sp - 8u;
            Memory.Write32(push_base, ctx.R4);
            Memory.Write32(push_base + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base, 2, true);   // PUSH {r4,r14}
            ctx.R13 = push_sp - 8u;
            // The record pointer is moved into R4, which survives the calls, and R1 is reused for
            // the first word.
            ctx.R4 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R4);   // LDR
            uint cmp_lhs = ctx.R1;
            uint cmp_rhs = 0u;
            uint cmp_res = cmp_lhs - cmp_rhs;
            ctx.N = (int)cmp_res < 0;
            ctx.Z = cmp_res == 0;
            ctx.C = cmp_lhs >= cmp_rhs;   // CMP Rd, #0
            ctx.V = (int)((cmp_lhs ^ cmp_rhs) & (cmp_lhs ^ cmp_res)) < 0;
            // When the word is nonzero only the branch cost is charged, and execution falls
            // through to the shared label below.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C65Eu, true);
            }
            else
            {
                // This call runs with R1 equal to zero, since the CMP just proved it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C640u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E78u, true);
                ctx.R14 = 0x0200C65Fu;
                Recomp.PushActiveCall(0x0200C65Eu);
                Funcs.FUN_02002E78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C65Eu)) return;
            }
            resume_0200C65E: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C640u, 1, true) + CPUTiming.FetchCycles(0x0200C660u, 2, true);
            // Both paths meet here. R4 still points at the record, so [R4+4] is its second word.
            ctx.R0 = Loads.Word(ctx.R4 + 4u);   // LDR [Rb + 4]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200C665u;
            Recomp.PushActiveCall(0x0200C664u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C664u)) return;
            resume_0200C664: ;
            // POP {r4,pc} restores R4 and takes the return address from the saved link slot,
            // raising R13 by 8.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200C660u, 1, true);
            uint pop_sp = ctx.R13;
            uint pop_base = pop_sp;
            ctx.R4 = Memory.Read32(pop_base);
            uint ret = Memory.Read32(pop_base + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 2, false);   // POP {r4,pc}
            ctx.R13 = pop_sp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
            // A popped address of 0x0200C65E re-enters the shared label. Other targets in
            // [0x0200C652, 0x0200C666) throw.
            if ((ret & ~1u) != returnAddr)
            {
                if ((ret & ~1u) == 0x0200C65Eu) goto resume_0200C65E;
                if ((ret & ~1u) - 0x0200C652u < 0x14u)
                    throw Recomp.JumpError("FUN_0200C650", 0x0200C664u, ret);
                uint tail_lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, tail_lr, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_02006050(13, R0, 0). While the result is nonzero, it repeats FUN_0200056A(1)
        /// followed by the same FUN_02006050 call with the same arguments. A zero result on the
        /// first call returns without entering the loop.
        /// </summary>
        public static void FUN_0200C668(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200C668u);
            // ARM Thumb bit tail-sentinel return target.
            uint returnAddr = ctx.R14 & ~1u;
            // Resume targets cover each call site plus the exit block. Entering at one of them
            // bypasses the prologue and the loop setup.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200C676u)) goto resume_0200C676;
                if (Recomp.TakePendingResume(0x0200C680u)) goto resume_0200C680;
                if (Recomp.TakePendingResume(0x0200C686u)) goto resume_0200C686;
                if (Recomp.TakePendingResume(0x0200C690u)) goto resume_0200C690;
                if (Recomp.TakePendingResume(0x0200C694u)) goto block_0200C694;
            }
            // 0x0200C668
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C660u, 7, true);
            Recomp.NoteBlock(ctx, 0x0200C668u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200C668u);
            uint push_sp = ctx.R13;
            uint push_base = push_sp - 24u;
            Memory.Write32(push_base, ctx.R3);
            Memory.Write32(push_base + 4u, ctx.R4);
            Memory.Write32(push_base + 8u, ctx.R5);
            Memory.Write32(push_base + 12u, ctx.R6);
            Memory.Write32(push_base + 16u, ctx.R7);
            Memory.Write32(push_base + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base, 6, true);   // PUSH {r3-r7,r14}
            ctx.R13 = push_sp - 24u;
            // The caller's R0 is kept in R5 because R0 is overwritten with 13 for the first call
            // and reused for every result.
            ctx.R5 = ctx.R0;
            ctx.R0 = 13u;   // MOV
            uint add_lhs0 = ctx.R5;
            uint add_rhs0 = 0u;
            uint add_res0 = add_lhs0 + add_rhs0;
            ctx.C = add_res0 < add_lhs0;   // ADDS Rd, Rs, #0
            ctx.V = (int)((add_lhs0 ^ add_res0) & (add_rhs0 ^ add_res0)) < 0;
            ctx.R1 = add_res0;
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            // MOVS #0 sets Z and clears N. The first call's arguments are R0 = 13, R1 = the saved
            // input and R2 = 0.
            ctx.R2 = zero;   // MOVS
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050u, true);
            ctx.R14 = 0x0200C677u;
            Recomp.PushActiveCall(0x0200C676u);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C676u)) return;
            resume_0200C676: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C660u, 2, true);
            uint cmp_lhs0 = ctx.R0;
            uint cmp_rhs0 = 0u;
            uint cmp_res0 = cmp_lhs0 - cmp_rhs0;
            ctx.N = (int)cmp_res0 < 0;
            ctx.Z = cmp_res0 == 0;
            ctx.C = cmp_lhs0 >= cmp_rhs0;   // CMP Rd, #0
            ctx.V = (int)((cmp_lhs0 ^ cmp_rhs0) & (cmp_lhs0 ^ cmp_res0)) < 0;
            // A zero result skips the loop entirely.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C694u, true);
                goto block_0200C694;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C660u, 3, true);
            // The arguments are placed in R4, R6 and R7, which the callees preserve, so each pass
            // can reload R0–R2 from them without recomputing the constants.
            ctx.R4 = 1u;
            ctx.R6 = 13u;   // MOV
            ctx.R7 = 0u;
            // Loop head. Each pass calls FUN_0200056A with R4 (1), then repeats the first call's
            // argument set.
            resume_0200C680: ;
            // 0x0200C680
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C680u, 3, true);
            Recomp.NoteBlock(ctx, 0x0200C680u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200C680u);
            uint add_lhs1 = ctx.R4;
            uint add_rhs1 = 0u;
            uint add_res1 = add_lhs1 + add_rhs1;
            ctx.N = (int)add_res1 < 0;
            ctx.Z = add_res1 == 0;
            ctx.C = add_res1 < add_lhs1;   // ADDS Rd, Rs, #0
            ctx.V = (int)((add_lhs1 ^ add_res1) & (add_rhs1 ^ add_res1)) < 0;
            ctx.R0 = add_res1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200056Au, true);
            ctx.R14 = 0x0200C687u;
            Recomp.PushActiveCall(0x0200C686u);
            Funcs.FUN_0200056A(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C686u)) return;
            resume_0200C686: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C680u, 5, true);
            // This rebuilds the first call's arguments: R0 = 13 from R6, R1 = the saved input from
            // R5, and R2 = 0 from R7.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            uint add_lhs2 = ctx.R7;
            uint add_rhs2 = 0u;
            uint add_res2 = add_lhs2 + add_rhs2;
            ctx.N = (int)add_res2 < 0;
            ctx.Z = add_res2 == 0;
            ctx.C = add_res2 < add_lhs2;   // ADDS Rd, Rs, #0
            ctx.V = (int)((add_lhs2 ^ add_res2) & (add_rhs2 ^ add_res2)) < 0;
            ctx.R2 = add_res2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050u, true);
            ctx.R14 = 0x0200C691u;
            Recomp.PushActiveCall(0x0200C690u);
            Funcs.FUN_02006050(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200C690u)) return;
            resume_0200C690: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200C680u, 2, true);
            uint cmp_lhs1 = ctx.R0;
            uint cmp_rhs1 = 0u;
            uint cmp_res1 = cmp_lhs1 - cmp_rhs1;
            ctx.N = (int)cmp_res1 < 0;
            ctx.Z = cmp_res1 == 0;
            ctx.C = cmp_lhs1 >= cmp_rhs1;   // CMP Rd, #0
            ctx.V = (int)((cmp_lhs1 ^ cmp_rhs1) & (cmp_lhs1 ^ cmp_res1)) < 0;
            // A nonzero result branches back to the loop head, so the loop ends only when
            // FUN_02006050 returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C680u, true);
                goto resume_0200C680;
            }
            // Exit block shared by the early zero result and the end of the loop. It restores
            // R3–R7 from the 24-byte frame.
            block_0200C694: ;   // 0x0200C694
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0200C680u, 1, true);
            uint pop_sp = ctx.R13;
            uint pop_base = pop_sp;
            ctx.R3 = Memory.Read32(pop_base);
            ctx.R4 = Memory.Read32(pop_base + 4u);
            ctx.R5 = Memory.Read32(pop_base + 8u);
            ctx.R6 = Memory.Read32(pop_base + 12u);
            ctx.R7 = Memory.Read32(pop_base + 16u);
            uint ret = Memory.Read32(pop_base + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 6, false);   // POP {r3-r7,pc}
            ctx.R13 = pop_sp + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
            // Returns to 0x0200C680 or 0x0200C694 re-enter their labels. Other targets in
            // [0x0200C66A, 0x0200C696) throw, and outside ones become indirect jumps.
            if ((ret & ~1u) != returnAddr)
            {
                uint target = ret & ~1u;
                if (target == 0x0200C680u) goto resume_0200C680;
                if (target == 0x0200C694u) goto block_0200C694;
                if ((ret & ~1u) - 0x0200C66Au < 0x2Cu)
                    throw Recomp.JumpError("FUN_0200C668", 0x0200C694u, ret);
                uint tail_lr = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, tail_lr, returnAddr);
            }
            // CPSR bit 5 follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ret & 1u) << 5), 0xFF);
        }
    }
}
