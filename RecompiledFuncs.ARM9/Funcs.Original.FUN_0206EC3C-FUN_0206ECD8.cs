/*
 * Reproduces a run of short ARM9 Thumb routines, one method per guest entry address from
 * 0x0206EC3C to 0x0206ECD8. Each works on the shared RecompContext registers and on emulated
 * memory through Loads and ARM9Memory. Every method follows one sequence: record the entry, charge
 * fetch cycles to ARM9Scheduler.Cycles, run scheduled events once that count reaches NextEvent, do
 * the routine's register and memory work, then return through the saved return address and set the
 * CPSR Thumb bit from it. Several routines edit fields of a structure addressed by r0, such as the
 * halfwords at +0xC0 and +0xE9C and the words at +0xA8, +0xAC and +0xB8. FUN_0206EC9C chains five
 * calls to other Funcs methods, and the pending-resume mechanism can re-enter it part way through,
 * skipping the stages already run.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using ARM9Scheduler = NTRModern.ARM9.Scheduler;
using ARM9Memory = NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets bit 2 of the halfword at r0+0xC0 when r1 is nonzero and clears it when r1 is zero,
        /// then returns with r0 advanced to r0+0xC0. Example: r1=5 gives r3=1, so the shifts below
        /// yield 4 and bit 2 is set; r1=0 gives r3=0 and bit 2 is cleared.
        /// </summary>
        public static void FUN_0206EC3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC3C);
            // Entry return address with bit 0, the Thumb marker, cleared; the exit path compares
            // against it to tell a normal return from a redirected one.
            var lr = ctx.R14 & ~1u;

            // A pending resume at 0x0206EC44 skips the whole entry block and starts at the loop
            // body, taking r3 as it already stands in ctx.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206EC44))
            {
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC20, 2, true) + CPUTiming.FetchCycles(0x0206EC40, 1, true);
                Recomp.NoteBlock(ctx, 0x0206EC3C);
                // Scheduled events run here, before any of the block's register or memory work,
                // whenever the accumulated cycle count has reached NextEvent.
                if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206EC3C);
                }

                // r3 = 1
                ctx.R3 = 1;
                // test r1
                var flag = ctx.R1;
                ctx.Z = flag == 0;
                // Nonzero r1 keeps r3=1 and charges a taken branch; zero r1 charges one more fetch
                // and sets r3=0, so r3 ends as a 0 or 1 flag.
                if (!ctx.Z)
                {
                    ARM9Scheduler.Cycles += CPUTiming.JumpCycles(0x0206EC44, true);
                }
                else
                {
                    ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC40, 1, true);
                    // r3 = 0
                    ctx.R3 = 0;
                }
            }

            // A return that lands back on 0x0206EC44 re-runs the body through continue; a return
            // to the entry address breaks out after one pass.
            while (true)
            {
                // Charges the body's 13 instruction fetches on every pass, including a pass
                // entered by resume.
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC40, 13, true);
                // r1 = r0
                ctx.R1 = ctx.R0;
                // r1 = r1 + 0xc0
                ctx.R1 = ctx.R1 + 0xc0u;
                // r2 = mem16[r1]
                ctx.R2 = Loads.Halfword(ctx.R1);
                // r1 = 4
                ctx.R1 = 4;
                // r0 = r0 + 0xc0
                var baseAddr = ctx.R0;
                var offset = 0xc0u;
                var sum = baseAddr + offset;
                // Only the overflow flag is updated by this add; N, Z and C keep their earlier
                // values.
                ctx.V = (int)((baseAddr ^ sum) & (offset ^ sum)) < 0;
                ctx.R0 = sum;
                // r2 = r2 B& ~r1
                ctx.R2 = ctx.R2 & ~ctx.R1;
                // r1 = r3; r1 <<= 16; r1 >>= 16
                ctx.R1 = ctx.R3 << 16;
                // The <<16, >>16 pair keeps the low 16 bits of r3, and the <<31 that follows keeps
                // only bit 0, moved to bit 31.
                ctx.R1 = ctx.R1 >> 16;
                // r1 <<= 31
                ctx.R1 = ctx.R1 << 31;
                // r1 = r1 LSR 0x1d
                var shifted = ctx.R1 >> 29;
                // Carry is the last bit shifted out, bit 28; after the <<31 only bit 31 can be
                // set, so C always comes out false here.
                ctx.C = (ctx.R1 & 0x10000000u) != 0;
                // LSR 29 moves bit 31 down to bit 2: 0x80000000 >> 29 = 4, the same mask cleared
                // from r2 above.
                ctx.R1 = shifted;
                // r1 = r1 B| r2
                var combined = ctx.R1 | ctx.R2;
                ctx.N = (int)combined < 0;
                ctx.Z = combined == 0;
                ctx.R1 = combined;
                // mem16[r0] = r1
                ARM9Memory.Write16(ctx.R0, (ushort)ctx.R1);
                // Return
                var rts3 = ctx.R14; ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts3, (rts3 & 1u) != 0);
                // A target equal to the entry return address ends the call normally; any other
                // target is handled inside this block.
                if ((rts3 & ~1u) != lr)
                {
                    if ((rts3 & ~1u) == 0x0206EC44)
                    {
                        continue;
                    }
                    // Unsigned subtraction makes one compare a range check: targets 0x206EC3E
                    // through 0x206EC5D give 0 to 31 and raise a JumpError, while lower addresses
                    // wrap to huge values and fall through.
                    if ((rts3 & ~1u) - 0x206EC3Eu < 32)
                    {
                        throw Recomp.JumpError("FUN_0206EC3C", 0x206EC5C, rts3);
                    }
                    var target = ctx.R14;
                    // Any other target goes through IndirectJump, then TailJump gets the R14 read
                    // before that call together with the entry address.
                    Recomp.IndirectJump(ctx, rts3);
                    Recomp.TailJump(ctx, target, lr);
                }
                break;
            }
            // Bit 5 of the CPSR is the Thumb state bit; it is replaced with bit 0 of R14, as a BX
            // return would do, and the other CPSR bits are kept.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Saves r4 and lr; when the word at r0+0xA8 is nonzero it copies bit 0 of r1 into bit 2 of
        /// the halfword at r0+0xE9C, otherwise memory is left untouched. Example: r1=0x10003 has
        /// bit 0 set, so bit 2 is set; r1=2 clears it.
        /// </summary>
        public static void FUN_0206EC60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC60);
            var lr = ctx.R14 & ~1u;

            // Resuming at 0x0206EC80 skips the push and the field update and goes straight to the
            // pop, which reads the saved r4 and return address from the current stack.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206EC80))
            {
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC60, 6, true);
                Recomp.NoteBlock(ctx, 0x0206EC60);
                if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206EC60);
                }

                // push {r4, r14}
                var stackTop = ctx.R13;
                // Full-descending push: r4 goes to sp-8 and lr to sp-4, and sp drops by 8 only
                // after both writes.
                var pushAddr = stackTop - 8u;
                ARM9Memory.Write32(pushAddr, ctx.R4);
                ARM9Memory.Write32(pushAddr + 4u, ctx.R14);
                // Subtracts the saving SequentialSaving computes for two consecutive stores from
                // the cycles already charged.
                ARM9Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = stackTop - 8u;
                // r2 = mem32[r0 + 0xa8]
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 0xa8u;
                ctx.R2 = Loads.Word(ctx.R2);
                // cmp r2, #0
                var compared = ctx.R2;
                var operand = 0u;
                var difference = compared - operand;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = compared >= operand;
                ctx.V = (int)((compared ^ operand) & (compared ^ difference)) < 0;
                // Zero at +0xA8 jumps to the epilogue at 0x0206EC80, charging the taken branch in
                // place of the ten skipped fetches.
                if (ctx.Z)
                {
                    ARM9Scheduler.Cycles += CPUTiming.JumpCycles(0x0206EC80, true);
                }
                else
                {
                    ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC60, 10, true);
                    // Charges the word read at 0x0206EC84, the load that brings in the 0xE9C
                    // offset.
                    ARM9Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206EC84);
                    // r4 = 0xe9c
                    ctx.R4 = 0xe9cu;
                    ctx.R1 = ctx.R1 << 16;
                    // r2 = mem16[r0 + r4]
                    ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R4);
                    ctx.R1 = ctx.R1 >> 16;
                    ctx.R3 = 4;
                    // Same shift pattern as in FUN_0206EC3C: only bit 0 of r1 survives, and the
                    // LSR 29 below moves it to bit 2.
                    ctx.R1 = ctx.R1 << 31;
                    // r2 = r2 B& ~r3
                    ctx.R2 = ctx.R2 & ~ctx.R3;
                    // r1 = r1 LSR 0x1d
                    var shifted = ctx.R1 >> 29;
                    ctx.C = (ctx.R1 & 0x10000000u) != 0;
                    ctx.R1 = shifted;
                    // r1 = r1 B| r2
                    var combined = ctx.R1 | ctx.R2;
                    ctx.N = (int)combined < 0;
                    ctx.Z = combined == 0;
                    ctx.R1 = combined;
                    // mem16[r0 + r4] = r1
                    ARM9Memory.Write16(ctx.R0 + ctx.R4, (ushort)ctx.R1);
                }
            }

            while (true)
            {
                // Charges the pop's fetch plus one more cycle each pass, including a pass entered
                // by resume.
                ARM9Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206EC80, 1, true);
                // pop {r4, r15}
                var stackTop = ctx.R13;
                ctx.R4 = ARM9Memory.Read32(stackTop);
                // The return address is read from the stack rather than R14, so the comparison
                // below works on whatever value sits at sp+4.
                var rts5 = ARM9Memory.Read32(stackTop + 4u);
                ARM9Scheduler.Cycles -= CPUTiming.SequentialSaving(stackTop, 2, false);
                ctx.R13 = stackTop + 8u;
                ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts5, (rts5 & 1u) != 0);
                if ((rts5 & ~1u) != lr)
                {
                    if ((rts5 & ~1u) == 0x0206EC80)
                    {
                        continue;
                    }
                    // Targets 0x206EC62 through 0x206EC87 lie inside this routine and raise a
                    // JumpError instead of an indirect jump.
                    if ((rts5 & ~1u) - 0x206EC62u < 38)
                    {
                        throw Recomp.JumpError("FUN_0206EC60", 0x206EC80, rts5);
                    }
                    var target = ctx.R14;
                    Recomp.IndirectJump(ctx, rts5);
                    Recomp.TailJump(ctx, target, lr);
                }
                break;
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Returns at once without touching registers or memory; only the fetch and the return
        /// branch are charged.
        /// </summary>
        public static void FUN_0206EC88(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC88);
            var lr = ctx.R14 & ~1u;

            ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC80, 1, true);
            Recomp.NoteBlock(ctx, 0x0206EC88);
            if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EC88);
            }

            // With no register change, the return target is R14 as it was on entry.
            var rts4 = ctx.R14; ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts4, (rts4 & 1u) != 0);
            if ((rts4 & ~1u) != lr)
            {
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, rts4);
                Recomp.TailJump(ctx, target, lr);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Returns 1 in r0, setting N and Z from it, both false, and leaving C and V as they were.
        /// </summary>
        public static void FUN_0206EC8C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC8C);
            var lr = ctx.R14 & ~1u;

            ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC80, 2, true);
            Recomp.NoteBlock(ctx, 0x0206EC8C);
            if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EC8C);
            }

            // r0 = 1
            ctx.R0 = 1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = (int)ctx.R0 == 0;
            var rts3 = ctx.R14; ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts3, (rts3 & 1u) != 0);
            if ((rts3 & ~1u) != lr)
            {
                // After bit 0 is cleared, only 0x206EC8E falls in this two-byte range and raises a
                // JumpError.
                if ((rts3 & ~1u) - 0x206EC8Eu < 2)
                {
                    throw Recomp.JumpError("FUN_0206EC8C", 0x206EC8E, rts3);
                }
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, rts3);
                Recomp.TailJump(ctx, target, lr);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Same immediate return as FUN_0206EC88: cycle accounting and a return through R14,
        /// nothing else.
        /// </summary>
        public static void FUN_0206EC90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC90);
            var lr = ctx.R14 & ~1u;

            ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC80, 1, true);
            Recomp.NoteBlock(ctx, 0x0206EC90);
            if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EC90);
            }

            var rts3 = ctx.R14; ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts3, (rts3 & 1u) != 0);
            if ((rts3 & ~1u) != lr)
            {
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, rts3);
                Recomp.TailJump(ctx, target, lr);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Another immediate return; registers, flags and memory are left as they were.
        /// </summary>
        public static void FUN_0206EC94(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC94);
            var lr = ctx.R14 & ~1u;

            ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC80, 1, true);
            Recomp.NoteBlock(ctx, 0x0206EC94);
            if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EC94);
            }

            var rts3 = ctx.R14; ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts3, (rts3 & 1u) != 0);
            if ((rts3 & ~1u) != lr)
            {
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, rts3);
                Recomp.TailJump(ctx, target, lr);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Immediate return; the only effects are the charged cycles and the CPSR Thumb bit taken
        /// from R14.
        /// </summary>
        public static void FUN_0206EC98(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC98);
            var lr = ctx.R14 & ~1u;

            ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC80, 1, true);
            Recomp.NoteBlock(ctx, 0x0206EC98);
            if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206EC98);
            }

            var rts3 = ctx.R14; ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts3, (rts3 & 1u) != 0);
            if ((rts3 & ~1u) != lr)
            {
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, rts3);
                Recomp.TailJump(ctx, target, lr);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Saves r4 and lr, keeps r0 in r4, and stores a fixed word at [r4]. It then passes the
        /// word at r4+0xAC, the word at r4+0xA8 twice, and r4 itself twice to five routines in
        /// order, and returns r4 in r0. Each argument and call overwrites r0, so r4 alone carries
        /// the pointer between stages, relying on the callees keeping r4 as the Thumb calling
        /// standard requires.
        /// </summary>
        public static void FUN_0206EC9C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206EC9C);
            var lr = ctx.R14 & ~1u;

            // resumeStage maps a resume address to the call whose return site it is: 0x0206ECAE
            // gives 1 up to 0x0206ECCE giving 5, and 0 means a normal entry.
            var resumeStage = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0206ECAE))
                {
                    resumeStage = 1;
                }
                else if (Recomp.TakePendingResume(0x0206ECB8))
                {
                    resumeStage = 2;
                }
                else if (Recomp.TakePendingResume(0x0206ECC2))
                {
                    resumeStage = 3;
                }
                else if (Recomp.TakePendingResume(0x0206ECC8))
                {
                    resumeStage = 4;
                }
                else if (Recomp.TakePendingResume(0x0206ECCE))
                {
                    resumeStage = 5;
                }
            }

            // Each block runs when resumeStage is at or below its number, so a resume skips
            // exactly the blocks already done. Example: stage 3, return site 0x0206ECC2, skips the
            // first three calls and runs FUN_0202B05C, FUN_0205799C and the epilogue.
            if (resumeStage <= 0)
            {
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206EC80, 2, true) + CPUTiming.FetchCycles(0x0206ECA0, 7, true);
                Recomp.NoteBlock(ctx, 0x0206EC9C);
                if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206EC9C);
                }

                // push {r4, r14}
                var stackTop = ctx.R13;
                var pushAddr = stackTop - 8u;
                ARM9Memory.Write32(pushAddr, ctx.R4);
                ARM9Memory.Write32(pushAddr + 4u, ctx.R14);
                ARM9Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
                ctx.R13 = stackTop - 8u;
                // r4 = r0
                ctx.R4 = ctx.R0;
                ARM9Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206ECD4);
                // Stores this fixed word as the first field of the structure at r4, before any of
                // the calls.
                ctx.R0 = 34606780;
                ARM9Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = ctx.R4;
                // r0 = mem32[r0 + 0xac]
                var baseAddr = ctx.R0;
                var offset = 0xacu;
                var sum = baseAddr + offset;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                // r0 becomes r4+0xAC with flags set as for an add, then is replaced by the word
                // loaded from that address, the argument for FUN_0206BED0.
                ctx.C = sum < baseAddr;
                ctx.V = (int)((baseAddr ^ sum) & (offset ^ sum)) < 0;
                ctx.R0 = sum;
                ctx.R0 = Loads.Word(ctx.R0);
                ARM9Scheduler.Cycles += CPUTiming.JumpCycles(33996496, true);
                // R14 holds the call's return site with bit 0 set to mark Thumb state: 0x0206ECAE
                // | 1 = 0x0206ECAF.
                ctx.R14 = 0x0206ECAFu;
                // The bracketed return site 0x0206ECAE is the same address a later resume matches
                // as stage 1.
                Recomp.PushActiveCall(0x0206ECAE);
                Funcs.FUN_0206BED0(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not accept this return site,
                // the method returns at once, skipping later stages and the pop and leaving r4 and
                // lr on the guest stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ECAE))
                {
                    return;
                }
            }

            if (resumeStage <= 1)
            {
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ECA0, 5, true);
                ctx.R0 = ctx.R4;
                // r0 = mem32[r0 + 0xa8]
                var baseAddr = ctx.R0;
                var offset = 0xa8u;
                var sum = baseAddr + offset;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < baseAddr;
                ctx.V = (int)((baseAddr ^ sum) & (offset ^ sum)) < 0;
                ctx.R0 = sum;
                // The second and third calls both receive the word at r4+0xA8, reloaded each time
                // because r0 no longer holds it after a call.
                ctx.R0 = Loads.Word(ctx.R0);
                ARM9Scheduler.Cycles += CPUTiming.JumpCycles(33996424, true);
                ctx.R14 = 0x0206ECB9u;
                Recomp.PushActiveCall(0x0206ECB8);
                Funcs.FUN_0206BE88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ECB8))
                {
                    return;
                }
            }

            if (resumeStage <= 2)
            {
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ECA0, 4, true) + CPUTiming.FetchCycles(0x0206ECC0, 1, true);
                ctx.R0 = ctx.R4;
                // r0 = mem32[r0 + 0xa8]
                var baseAddr = ctx.R0;
                var offset = 0xa8u;
                var sum = baseAddr + offset;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < baseAddr;
                ctx.V = (int)((baseAddr ^ sum) & (offset ^ sum)) < 0;
                ctx.R0 = sum;
                ctx.R0 = Loads.Word(ctx.R0);
                ARM9Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
                ctx.R14 = 0x0206ECC3u;
                Recomp.PushActiveCall(0x0206ECC2);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ECC2))
                {
                    return;
                }
            }

            if (resumeStage <= 3)
            {
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ECC0, 3, true);
                // r0 = r4 + 0
                var source = ctx.R4;
                // r0 = r4 through a flag-setting add of zero: C and V end false while N and Z
                // follow r4.
                var offset = 0u;
                var sum = source + offset;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (offset ^ sum)) < 0;
                ctx.R0 = sum;
                ARM9Scheduler.Cycles += CPUTiming.JumpCycles(33730652, true);
                ctx.R14 = 0x0206ECC9u;
                Recomp.PushActiveCall(0x0206ECC8);
                Funcs.FUN_0202B05C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ECC8))
                {
                    return;
                }
            }

            if (resumeStage <= 4)
            {
                ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ECC0, 3, true);
                // r0 = r4 + 0
                var source = ctx.R4;
                // Same flag-setting copy of r4 into r0, the argument for FUN_0205799C.
                var offset = 0u;
                var sum = source + offset;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (offset ^ sum)) < 0;
                ctx.R0 = sum;
                ARM9Scheduler.Cycles += CPUTiming.JumpCycles(33913244, true);
                ctx.R14 = 0x0206ECCFu;
                Recomp.PushActiveCall(0x0206ECCE);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206ECCE))
                {
                    return;
                }
            }

            ARM9Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0206ECC0, 2, true);
            // r0 = r4 + 0
            var value = ctx.R4;
            var zero = 0u;
            // The return value in r0 is the structure pointer the caller passed in, kept in r4
            // across all five calls.
            var result = value + zero;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < value;
            ctx.V = (int)((value ^ result) & (zero ^ result)) < 0;
            ctx.R0 = result;
            // pop {r4, r15}
            var sp = ctx.R13;
            ctx.R4 = ARM9Memory.Read32(sp);
            // The popped value, not R14, decides the return; the check below treats 0x206EC9E
            // through 0x206ECD7 as inside this routine and raises a JumpError.
            var rts15 = ARM9Memory.Read32(sp + 4u);
            ARM9Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = sp + 8u;
            ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts15, (rts15 & 1u) != 0);
            if ((rts15 & ~1u) != lr)
            {
                if ((rts15 & ~1u) - 0x206EC9Eu < 58)
                {
                    throw Recomp.JumpError("FUN_0206EC9C", 0x206ECD0, rts15);
                }
                var returnTarget = ctx.R14;
                Recomp.IndirectJump(ctx, rts15);
                Recomp.TailJump(ctx, returnTarget, lr);
            }
            // Here Thumb state comes from bit 0 of the popped return address, as an ARMv5 pop into
            // the program counter switches state by that bit.
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)rts15 & 1)) << 5), 0xFF);
        }
        /// <summary>
        /// Resets a record at r0: points the word at +0xB8 into the table whose address is stored
        /// at +0xA8, zeroes four halfwords and a word, and clears bit 0 of the halfword at +0xC0.
        /// Returns with r0 = r0+0xC0 and uses no stack.
        /// </summary>
        public static void FUN_0206ECD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0206ECD8);
            var lr = ctx.R14 & ~1u;

            // Charges all 32 fetches of the straight-line body at once, since nothing branches
            // before the return.
            ARM9Scheduler.Cycles += CPUTiming.FetchCycles(0x0206ECC0, 4, true) + CPUTiming.FetchCycles(0x0206ECE0, 16, true) + CPUTiming.FetchCycles(0x0206ED00, 12, true);
            Recomp.NoteBlock(ctx, 0x0206ECD8);
            if (ARM9Scheduler.Cycles >= ARM9Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0206ECD8);
            }

            // r3 = mem32[r0 + 0xa8]
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0xa8u;
            ctx.R3 = Loads.Word(ctx.R2);
            // r2 = r1 * 0x84
            ctx.R2 = 132;
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R3 = ctx.R3 + 0x8u;
            ctx.R1 = ctx.R0;
            // Entry pointer = [r0+0xA8] + 8 + r1*132, wrapping mod 2^32. Example: base 0x02100000
            // and r1=2 give 0x02100000 + 8 + 264 = 0x02100110.
            ctx.R2 = ctx.R3 + ctx.R2;
            ctx.R1 = ctx.R1 + 0xb8u;
            ARM9Memory.Write32(ctx.R1, ctx.R2);
            ctx.R1 = ctx.R0;
            // r2 stays 0 for the next five stores: halfwords at +0xB2, +0xB6, +0xB4 and +0xB0,
            // then the word at +0x60.
            ctx.R2 = 0;
            ctx.R1 = ctx.R1 + 0xb2u;
            ARM9Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xb6u;
            ARM9Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xb4u;
            ARM9Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0xb0u;
            ARM9Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            // The word at +0x60 is addressed straight from r0, while r1, just reset to r0, goes on
            // to address +0xC0.
            ARM9Memory.Write32(ctx.R0 + 0x60u, ctx.R2);
            ctx.R1 = ctx.R1 + 0xc0u;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 1;
            // r0 = r0 + 0xc0
            var baseAddr = ctx.R0;
            var offset = 0xc0u;
            var sum = baseAddr + offset;
            ctx.C = sum < baseAddr;
            ctx.V = (int)((baseAddr ^ sum) & (offset ^ sum)) < 0;
            ctx.R0 = sum;
            // r2 = r2 B& ~r1
            var cleared = ctx.R2 & ~ctx.R1;
            ctx.N = (int)cleared < 0;
            ctx.Z = cleared == 0;
            ctx.R2 = cleared;
            ARM9Memory.Write16(ctx.R0, (ushort)ctx.R2);
            var rts21 = ctx.R14; ARM9Scheduler.Cycles += CPUTiming.JumpCycles(rts21, (rts21 & 1u) != 0);
            if ((rts21 & ~1u) != lr)
            {
                // Targets 0x206ECDA through 0x206ED17 lie inside this routine and raise a
                // JumpError.
                if ((rts21 & ~1u) - 0x206ECDAu < 62)
                {
                    throw Recomp.JumpError("FUN_0206ECD8", 0x206ED16, rts21);
                }
                var target = ctx.R14;
                Recomp.IndirectJump(ctx, rts21);
                Recomp.TailJump(ctx, target, lr);
            }
            ctx.WriteCPSR((uint)(ctx.CPSR & ~0x20u | (((int)ctx.R14 & 1)) << 5), 0xFF);
        }
    }
}
