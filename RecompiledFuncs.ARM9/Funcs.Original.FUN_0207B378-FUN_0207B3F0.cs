/*
 * Runs two fixed Thumb routines of the emulated ARM9 against the guest registers in ctx and guest
 * memory reached through Memory and Loads, adding the cost of each fetch, load, store and branch
 * to Scheduler.Cycles. Both routines read the word at 0x21a47f0+0x20 as an index into the word
 * table at 0x21a48b8 and branch on whether that entry equals 1. Each method first honours a
 * pending resume by jumping to a label, then runs due scheduler events before its body. On return,
 * a target equal to the caller's link value ends the method, a target at a known label jumps
 * there, one elsewhere in the routine's range throws, and the rest leave through IndirectJump and
 * TailJump.
 */
namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Recomp;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes 2 to 0x21a47f0+0x6c, then calls FUN_0206BF14 with r0 = (word at 0x219e200)+0x60,
        /// r1 = 1 and r2 = 229 or 230 depending on the table entry. It then fills two fields of a
        /// 48-byte record, passes the record to FUN_0206A638, and finally calls FUN_020739E0 with
        /// three zero arguments. r4 to r6 and the link value are held on the guest stack from entry
        /// to the final pop.
        /// </summary>
        public static void FUN_0207B378(RecompContext ctx)
        {
            NoteEntry(0x207b378);
            // Bit 0 is cleared so the Thumb flag carried in the link value doesn't spoil the later
            // comparison with the popped return target.
            uint __recomp_lr_base = ctx.R14 & ~1u;
            // A taken resume skips the entry charge, the event check and the push, so the final
            // pop reads whatever the guest stack holds at sp.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x207b398)) goto __block_207b398;
                if (TakePendingResume(0x207b3a2)) goto __block_207b3a2;
                if (TakePendingResume(0x207b3a6)) goto __resume_1;
                if (TakePendingResume(0x207b3d6)) goto __resume_2;
                if (TakePendingResume(0x207b3e0)) goto __resume_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b360, 4, true) + CPUTiming.FetchCycles(0x207b380, 6, true);
            NoteBlock(ctx, 0x207b378);
            // This is the method's only event check, so cycles charged later in the body wait for
            // a check made elsewhere.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x207b378);
            // push {r4, r5, r6, lr}
            { uint __spOld0 = ctx.R13; uint __sp0 = __spOld0 - 16u; Memory.Write32(__sp0 + 0, ctx.R4); Memory.Write32(__sp0 + 4, ctx.R5);
              Memory.Write32(__sp0 + 8, ctx.R6); Memory.Write32(__sp0 + 12, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp0, 4, true); ctx.R13 = __spOld0 - 16u; }
            // The push above moves sp down by 16 and stores r4, r5, r6 and lr at sp to sp+12; the
            // final pop reads the same offsets back. The literal 0x21a47f0 is charged as a word
            // read from its pool address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b3e4);
            ctx.R0 = 0x21a47f0u;
            // mov r1, #2
            ctx.R1 = 2;
            // str r1, [r0, #0x6c]
            Memory.Write32(ctx.R0 + 108 * 1u, ctx.R1);
            // ldr r0, [r0, #0x20]
            ctx.R0 = Loads.Word(ctx.R0 + 32 * 1u);
            // lsl r1, r0, #2
            ctx.R1 = ctx.R0 << 2;
            // The index times 4 gives a byte offset into the word table, so index 3 reads
            // 0x21a48b8+12 = 0x21a48c4; no bound on the index is checked.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b3e8);
            ctx.R0 = 0x21a48b8u;
            // ldr r0, [r0, r1]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // cmp r0, #1
            ctx.Z = (ctx.R0 - 1 == 0);
            // An entry other than 1 takes this branch, then falls through to the label below,
            // which sets r2 = 230. An entry of exactly 1 sets r2 = 229 in the else block and jumps
            // past that label.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207b398, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b380, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b3ec);
            ctx.R0 = 0x219e200u;
            // mov r1, #1
            ctx.R1 = 1;
            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0 + 0 * 1u);
            // mov r2, #0xe5
            ctx.R2 = 229;
            // add r0, #0x60
            { uint __a = ctx.R0; uint __b = 96u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            // The jump skips __block_207b398 so its r2 = 230 can't overwrite 229.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207b3a2, true);
            goto __block_207b3a2;
            }
        __block_207b398:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b380, 4, true) + CPUTiming.FetchCycles(0x207b3a0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b3ec);
            ctx.R0 = 0x219e200u;
            // mov r1, #1
            ctx.R1 = 1;
            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0 + 0 * 1u);
            // mov r2, #0xe6
            ctx.R2 = 230;
            // add r0, #0x60
            { uint __a = ctx.R0; uint __b = 96u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
        // Both paths meet here with r0 = (word at 0x219e200)+0x60 and r1 = 1; only r2 differs.
        __block_207b3a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b3a0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206bf14, true);
            // bl 0x0206bf14
            ctx.R14 = 0x207b3a7; PushActiveCall(0x207b3a6);
            Funcs.FUN_0206BF14(ctx);
            PopActiveCall();
            // If an unwind can't resume at 0x207b3a6, the method returns at once, skipping the
            // rest of the routine and the pop.
            if (IsUnwinding && !TryResumeAt(0x207b3a6)) return;
        // The index at 0x21a47f0+0x6c and the base word at 0x219e200 are loaded again after the
        // call and after each store. The record address is base + index*48: with index 2 and base
        // 0x02100000 it is 0x02100060, so the word from 0x21a47f0+0x30 goes to 0x02100080 and the
        // value 4 goes to 0x02100074.
        __resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b3a0, 13, true) + CPUTiming.FetchCycles(0x207b3c0, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b3e4);
            ctx.R3 = 0x21a47f0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b3ec);
            ctx.R2 = 0x219e200u;
            // ldr r4, [r3, #0x6c]
            ctx.R4 = Loads.Word(ctx.R3 + 108 * 1u);
            // ldr r6, [r2]
            ctx.R6 = Loads.Word(ctx.R2 + 0 * 1u);
            // mov r1, #0x30
            ctx.R1 = 48;
            // mov r5, r4
            ctx.R5 = ctx.R4;
            // mul r5, r1
            ctx.R5 = ctx.R1 * ctx.R5;
            // ldr r0, [r3, #0x30]
            ctx.R0 = Loads.Word(ctx.R3 + 48 * 1u);
            // add r4, r6, r5
            ctx.R4 = ctx.R6 + ctx.R5;
            // str r0, [r4, #0x20]
            Memory.Write32(ctx.R4 + 32 * 1u, ctx.R0);
            // ldr r4, [r3, #0x6c]
            ctx.R4 = Loads.Word(ctx.R3 + 108 * 1u);
            // ldr r6, [r2]
            ctx.R6 = Loads.Word(ctx.R2 + 0 * 1u);
            // mov r5, r4
            ctx.R5 = ctx.R4;
            // mul r5, r1
            ctx.R5 = ctx.R1 * ctx.R5;
            // mov r0, #4
            ctx.R0 = 4;
            // add r4, r6, r5
            ctx.R4 = ctx.R6 + ctx.R5;
            // str r0, [r4, #0x14]
            Memory.Write32(ctx.R4 + 20 * 1u, ctx.R0);
            // ldr r0, [r3, #0x6c]
            ctx.R0 = Loads.Word(ctx.R3 + 108 * 1u);
            // ldr r2, [r2]
            ctx.R2 = Loads.Word(ctx.R2 + 0 * 1u);
            // mul r1, r0
            ctx.R1 = ctx.R0 * ctx.R1;
            // add r0, r2, r1
            { uint __a = ctx.R2; uint __b = ctx.R1; uint __r = __a + __b; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            // mov r1, #1
            ctx.R1 = 1; ctx.N = false; ctx.Z = false;
            // FUN_0206A638 receives the freshly computed record address in r0 and 1 in r1. The add
            // sets only C and V, and N and Z are cleared along with the move.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
            // bl 0x0206a638
            ctx.R14 = 0x207b3d7; PushActiveCall(0x207b3d6);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207b3d6)) return;
        __resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b3c0, 5, true);
            // FUN_020739E0 receives zero in r0, r1 and r2.
            ctx.R0 = 0;
            ctx.R1 = 0;
            // mov r2, #0
            ctx.R2 = 0; ctx.N = false; ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20739e0, true);
            // bl 0x020739e0
            ctx.R14 = 0x207b3e1; PushActiveCall(0x207b3e0);
            Funcs.FUN_020739E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207b3e0)) return;
        // The pop reads r4, r5, r6 and the return target from sp, sp+4, sp+8 and sp+12, then moves
        // sp up by 16, undoing the entry push.
        __resume_3:
            // pop {r4, r5, r6, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x207b3e0, 1, true);
            { uint __spant = ctx.R13; uint __spant1 = __spant; ctx.R4 = Memory.Read32(__spant1 + 0); ctx.R5 = Memory.Read32(__spant1 + 4);
              ctx.R6 = Memory.Read32(__spant1 + 8); uint __locControl = Memory.Read32(__spant1 + 12); Scheduler.Cycles -= CPUTiming.SequentialSaving(__spant1, 4, false); ctx.R13 = __spant + 16; Scheduler.Cycles += CPUTiming.JumpCycles(__locControl, (__locControl & 0x1) != 0);
              // A target that matches the caller's link value, ignoring bit 0, is a normal return
              // and skips the dispatch.
              if ((__locControl & ~1u) != __recomp_lr_base)
              {
                  switch (__locControl & ~1u)
                  {
                      // These two targets restart the matching block with the registers just
                      // restored.
                      case 0x207b398: goto __block_207b398;
                      case 0x207b3a2: goto __block_207b3a2;
                  }
                  // The unsigned subtraction makes this a single range test. Any target from
                  // 0x207b37a up to but not including 0x207b3f0 throws, while a target below
                  // 0x207b37a wraps to a large value and goes on to IndirectJump.
                  if (((__locControl & ~1u) - 0x207b37a) < 0x76u) throw JumpError("FUN_0207B378", 0x207b3e0, __locControl);
                  // Any other target runs as an indirect jump, then returns to the caller through
                  // TailJump. CPSR bit 5, the Thumb flag, is then rewritten from bit 0 of the
                  // return address, and all other bits are kept.
                  uint __lr = ctx.R14; IndirectJump(ctx, __locControl); TailJump(ctx, __lr, __recomp_lr_base); } ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__locControl & 0x1u) << 5), 0xFF); }
        }

        /// <summary>
        /// Reads the same index and table entry as FUN_0207B378. An entry other than 1 writes 63 to
        /// 0x21a47f0+0x78 and 0 to 0x21a4870. An entry of 1 with index 0 writes 75 and 0. An entry
        /// of 1 with any other index writes 63 and 2, then lowers the word at 0x21a47f0+0x30 from 2
        /// to 1, leaving any other value as it is. No register is saved to the guest stack, and
        /// each return takes its target from ctx.R14.
        /// </summary>
        public static void FUN_0207B3F0(RecompContext ctx)
        {
            NoteEntry(0x207b3f0);
            uint __recomp_lr_base = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x207b40e)) goto __block_207b40e;
                if (TakePendingResume(0x207b424)) goto __block_207b424;
                if (TakePendingResume(0x207b42e)) goto __block_207b42e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b3e0, 7, true);
            NoteBlock(ctx, 0x207b3f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x207b3f0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b430);
            // On the direct path r1 keeps 0x21a47f0 for every later block, which addresses its
            // stores from it; a resumed run uses whatever r1 holds at that point.
            ctx.R1 = 0x21a47f0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b434);
            ctx.R0 = 0x21a48b8u;
            // ldr r3, [r1, #0x20]
            ctx.R3 = Loads.Word(ctx.R1 + 32 * 1u);
            // lsl r2, r3, #2
            ctx.R2 = ctx.R3 << 2;
            // ldr r0, [r0, r2]
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R2);
            // cmp r0, #1
            ctx.Z = (ctx.R0 == 1); ctx.C = (ctx.R0 >= 1); ctx.V = (int)((ctx.R0 ^ 1) & (ctx.R0 ^ (ctx.R0 - 1))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207b424, true);
                goto __block_207b424;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b3e0, 1, true) + CPUTiming.FetchCycles(0x207b400, 1, true);
            // cmp r3, #0
            ctx.Z = (ctx.R3 == 0); ctx.C = true; ctx.V = false;
            // r3 still holds the index; index 0 takes the else block and returns from there, while
            // any other index continues at the label below.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207b40e, true);
            }
            else
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b400, 6, true);
            ctx.R0 = 75;
            Memory.Write32(ctx.R1 + 120 * 1u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b438);
            ctx.R0 = 0x21a4870u;
            // mov r1, #0
            ctx.R1 = 0; ctx.N = false; ctx.Z = true;
            Memory.Write32(ctx.R0, ctx.R1);
            // pop {r3, pc}
            uint __lrT = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__lrT, (__lrT & 0x1) != 0);
            // The same return dispatch is repeated at each exit, differing only in the address
            // passed to JumpError.
            if ((__lrT & ~1u) != __recomp_lr_base)
            {
                switch (__lrT & ~1u)
                {
                    case 0x207b40e: goto __block_207b40e;
                    case 0x207b424: goto __block_207b424;
                    case 0x207b42e: goto __block_207b42e;
                }
                // The range runs from 0x207b3f2 to 0x207b3f2+0x4a = 0x207b43c, exclusive; a target
                // inside it without a label throws.
                if (((__lrT & ~1u) - 0x207b3f2) < 0x4au) throw JumpError("FUN_0207B3F0", 0x207b40c, __lrT);
                uint __lrL = ctx.R14; IndirectJump(ctx, __lrT); TailJump(ctx, __lrL, __recomp_lr_base);
            }
            // The Thumb flag, CPSR bit 5, is taken from bit 0 of ctx.R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            }
        __block_207b40e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b400, 8, true);
            // mov r0, #0x3f
            ctx.R0 = 63;
            // str r0, [r1, #0x78]
            Memory.Write32(ctx.R1 + 120 * 1u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b438);
            ctx.R0 = 0x21a4870u;
            ctx.R2 = 2;
            Memory.Write32(ctx.R0, ctx.R2);
            // ldr r0, [r1, #0x30]
            ctx.R0 = Loads.Word(ctx.R1 + 48 * 1u);
            // cmp r0, #2
            { uint __a = ctx.R0; uint __r = __a - 2u; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= 2u; ctx.V = (int)((__a ^ 2u) & (__a ^ __r)) < 0; }
            // Only a value of exactly 2 is lowered; 0, 1, 3 or more leave the word unchanged and
            // return through __block_207b42e.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207b42e, true);
                goto __block_207b42e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b400, 1, true) + CPUTiming.FetchCycles(0x207b420, 2, true);
            // sub r0, #1
            { uint __a = ctx.R0; uint __r = __a - 1u; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= 1u; ctx.V = (int)((__a ^ 1u) & (__a ^ __r)) < 0; ctx.R0 = __r; }
            // r0 was 2 before the subtract, so this always stores 1.
            Memory.Write32(ctx.R1 + 48 * 1u, ctx.R0);
            // pop {r3, pc}
            {
            uint __lrT = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__lrT, (__lrT & 0x1) != 0);
            if ((__lrT & ~1u) != __recomp_lr_base)
            {
                switch (__lrT & ~1u)
                {
                    case 0x207b40e: goto __block_207b40e;
                    case 0x207b424: goto __block_207b424;
                    case 0x207b42e: goto __block_207b42e;
                }
                if (((__lrT & ~1u) - 0x207b3f2) < 0x4au) throw JumpError("FUN_0207B3F0", 0x207b422, __lrT);
                uint __lrL = ctx.R14; IndirectJump(ctx, __lrT); TailJump(ctx, __lrL, __recomp_lr_base);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
            return;
            }
        __block_207b424:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207b420, 5, true);
            // mov r0, #0x3f
            ctx.R0 = 63;
            // str r0, [r1, #0x78]
            Memory.Write32(ctx.R1 + 120 * 1u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207b438);
            ctx.R0 = 0x21a4870u;
            // mov r1, #0
            ctx.R1 = 0; ctx.N = false; ctx.Z = true;
            Memory.Write32(ctx.R0, ctx.R1);
        // Shared return for the entry-not-1 path and the value-not-2 path.
        __block_207b42e:
            // pop {r3, pc}
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207b420, 1, true);
                uint __locLast = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__locLast, (__locLast & 0x1) != 0);
                if ((__locLast & ~1u) == __recomp_lr_base)
                    break;
                switch (__locLast & ~1u)
                {
                    case 0x207b40e: goto __block_207b40e;
                    case 0x207b424: goto __block_207b424;
                    // A link value that points at 0x207b42e repeats this return step and charges
                    // its cycles again on each pass. The loop ends on a normal return or after an
                    // indirect jump.
                    case 0x207b42e: continue;
                }
                if (((__locLast & ~1u) - 0x207b3f2) < 0x4au) throw JumpError("FUN_0207B3F0", 0x207b42e, __locLast);
                uint __lr = ctx.R14; IndirectJump(ctx, __locLast); TailJump(ctx, __lr, __recomp_lr_base);
                break;
            }
            // Every exit from the loop ends here, so the Thumb flag comes from ctx.R14 as it
            // stands after any indirect jump.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
