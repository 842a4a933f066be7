/*
 * Emulates a group of Thumb routines that work on one guest structure through the shared
 * RecompContext registers, guest Memory and the Scheduler cycle counter. Each method charges fetch
 * and branch cycles as it runs, services events when Scheduler.Cycles reaches Scheduler.NextEvent,
 * and on its normal return restores the Thumb bit from the address it returns through.
 * FUN_0201B458 sets the words at offsets 36 and 44 of the structure, and FUN_0201B468 sets offset
 * 40 while walking a chain headed at offset 44. FUN_0201B4AC passes a pointer to offset 36 to
 * FUN_0201B41C, which moves the word at offset 40 down by an aligned size and returns the new
 * value. Methods that call out record the call site, so that an unwinding run can resume at the
 * matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime;
using System.Runtime.CompilerServices;

#pragma warning disable CS8981

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 = pointer p, R1 = size and R2 = alignment. It computes t = ([p+4] - R1) &amp;
        /// -R2. If t is at least [p] (unsigned), it stores t at p+4 and returns t; otherwise it
        /// returns 0 and leaves p+4 unchanged. Example: [p+4]=0x2000, R1=0x30, R2=0x10 and
        /// [p]=0x1800 give t=0x1FD0, so 0x1FD0 is stored and returned. R3-R5 and LR are saved on
        /// the guest stack and restored on both exits.
        /// </summary>
        public static void FUN_0201B41C(RecompContext ctx)
        {
            Recomp.NoteEntry(33666076u);
            // Bit 0 of LR only carries the Thumb state, so it is cleared here. Every return path
            // compares its popped target against this value to tell a plain return from a jump
            // elsewhere.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // 33666102 and 33666130 equal the hex addresses in the labels L_0201B436 and
            // L_0201B452. When a pending resume names one of them, control re-enters at that label
            // and skips the prologue, relying on the pushed frame still being on the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33666102u))
                {
                    goto L_0201B436;
                }
                if (Recomp.TakePendingResume(33666130u))
                {
                    goto L_0201B452;
                }
            }
            // Charges the fetches of the straight-line prologue up front. Branches taken later add
            // JumpCycles, and fall-through blocks add their own FetchCycles.
            Scheduler.Cycles += CPUTiming.FetchCycles(33666048u, 2, true) + CPUTiming.FetchCycles(33666080u, 9, true);
            Recomp.NoteBlock(ctx, 33666076u);
            // Events are serviced at the start of each block, after its fetch cost has been added
            // and before any of its register or memory effects.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33666076u);
            // Models PUSH {R3-R5, LR}: the four words go at SP-16 upward in register order,
            // SequentialSaving is subtracted for the four consecutive stores, and SP is lowered
            // only after all the writes.
            uint stackBase = ctx.R13;
            uint pushAddress = stackBase - 16u;
            Memory.Write32(pushAddress, ctx.R3);
            Memory.Write32(pushAddress + 4u, ctx.R4);
            Memory.Write32(pushAddress + 8u, ctx.R5);
            Memory.Write32(pushAddress + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 4, true);
            ctx.R13 = stackBase - 16u;
            // R5 keeps the structure pointer for the rest of the routine, because R0 is reused
            // first for the top value and finally for the result.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            // ~(R2 - 1) equals -R2. For a power-of-two R2 this is a mask that clears the low bits;
            // for example, R2=16 gives 0xFFFFFFF0.
            ctx.R2 = ctx.R2 - 1u;
            ctx.R2 = ~ctx.R2;
            ctx.R1 = ctx.R0 - ctx.R1;
            ctx.R4 = ctx.R2;
            // R4 = (top - size) & mask, the new rounded-down top. R4 is preserved across the later
            // call and is the value that gets stored and returned.
            ctx.R4 = ctx.R4 & ctx.R1;
            ctx.R1 = Loads.Word(ctx.R5);
            uint cmpLeft = ctx.R4;
            uint cmpRight = ctx.R1;
            uint cmpResult = cmpLeft - cmpRight;
            ctx.C = cmpLeft >= cmpRight;
            ctx.V = (int)((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpResult)) < 0;
            // Unsigned compare of the new top against the bound at [R5]. Carry set means the new
            // top is at or above the bound and the request fits; otherwise the routine returns 0.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33666102u, true);
            }
            else
            {
                // Failure exit: R0 = 0 with flags set as by MOVS, and the word at R5+4 is not
                // touched.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33666080u, 2, true);
                uint zero = 0u;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0u;
                ctx.R0 = zero;
                // Models POP {R3-R5, PC}: the saved LR value becomes the branch target, and SP is
                // raised by 16.
                uint popBase = ctx.R13;
                uint popAddress = popBase;
                ctx.R3 = Memory.Read32(popAddress);
                ctx.R4 = Memory.Read32(popAddress + 4u);
                ctx.R5 = Memory.Read32(popAddress + 8u);
                uint target = Memory.Read32(popAddress + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
                ctx.R13 = popBase + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A popped target other than the caller's return address is dispatched by address.
                // The two interior labels are jumped to directly. Any other address from 33666078
                // up to, but not including, 33666136 (where FUN_0201B458 begins) raises JumpError.
                // Anything outside that range goes through IndirectJump followed by TailJump with
                // the saved LR.
                if ((target & 0xFFFFFFFEu) != returnAddress)
                {
                    uint alignedTarget = target & 0xFFFFFFFEu;
                    if (alignedTarget == 33666102u) goto L_0201B436;
                    if (alignedTarget == 33666130u) goto L_0201B452;
                    if ((target & 0xFFFFFFFEu) - 33666078u < 58u) throw Recomp.JumpError("FUN_0201B41C", 33666100u, target);
                    uint savedLink = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                // Bit 5 of CPSR (the Thumb bit) is set from bit 0 of the popped return address, so
                // the caller continues in the instruction set its return address encodes. Mask
                // 0xFF limits the write to the control byte.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 0x00000001u) << 5), 0x000000FF);
                return;
            }
        L_0201B436:
            Scheduler.Cycles += CPUTiming.FetchCycles(33666080u, 5, true) + CPUTiming.FetchCycles(33666112u, 5, true);
            // R2 = old top minus new top, which is the size plus any alignment padding; with the
            // example values, 0x2000 - 0x1FD0 = 0x30.
            ctx.R2 = ctx.R0 - ctx.R4;
            // Reads the word just below the structure and keeps its low byte; the two 16-bit
            // shifts leave that byte unchanged. Bit 0 of the byte decides whether FUN_01FF97D0 is
            // called.
            uint headerAddress = ctx.R5 - 4u;
            ctx.R0 = Loads.Word(headerAddress);
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            ctx.R0 = 0x00000001u;
            uint flagBit = ctx.R0 & ctx.R1;
            ctx.Z = flagBit == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33666130u, true);
                goto L_0201B452;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33666112u, 4, true);
                // Arguments for the call are R0 = 0, R1 = new top (set via ADDS, which also sets
                // the flags) and R2 = the size computed above.
                ctx.R0 = 0u;
                uint addLeft = ctx.R4;
                uint addRight = 0u;
                uint addResult = addLeft + addRight;
                ctx.N = (int)addResult < 0;
                ctx.Z = addResult == 0u;
                ctx.C = addResult < addLeft;
                ctx.V = (int)((addLeft ^ addResult) & (addRight ^ addResult)) < 0;
                ctx.R1 = addResult;
                Scheduler.Cycles += 2L;
                // The return address is odd, so the callee returns in Thumb state. PushActiveCall
                // records 33666130, the address of L_0201B452, where control continues after the
                // call.
                ctx.R14 = 33666131u;
                Recomp.PushActiveCall(33666130u);
                Funcs.FUN_01FF97D0(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this call site, the routine
                // returns at once, leaving the pushed frame and registers as they are.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33666130u)) return;
                goto L_0201B452;
            }
        L_0201B452:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33666112u, 3, true);
            // Success exit: commits the new top to R5+4 and returns it in R0. The ADDS #0 sets N
            // and Z from that value.
            Memory.Write32(ctx.R5 + 4u, ctx.R4);
            uint sumLeft = ctx.R4;
            uint sumRight = 0u;
            uint sum = sumLeft + sumRight;
            ctx.N = (int)sum < 0;
            ctx.Z = sum == 0u;
            ctx.C = sum < sumLeft;
            ctx.V = (int)((sumLeft ^ sum) & (sumRight ^ sum)) < 0;
            ctx.R0 = sum;
            uint finalBase = ctx.R13;
            uint finalAddress = finalBase;
            ctx.R3 = Memory.Read32(finalAddress);
            ctx.R4 = Memory.Read32(finalAddress + 4u);
            ctx.R5 = Memory.Read32(finalAddress + 8u);
            uint finalTarget = Memory.Read32(finalAddress + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(finalAddress, 4, false);
            ctx.R13 = finalBase + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalTarget, (finalTarget & 1u) != 0u);
            // Same dispatch as the failure exit, but it reports its own address, 33666134, in any
            // JumpError.
            if ((finalTarget & 0xFFFFFFFEu) != returnAddress)
            {
                uint alignedFinalTarget = finalTarget & 0xFFFFFFFEu;
                if (alignedFinalTarget == 33666102u) goto L_0201B436;
                if (alignedFinalTarget == 33666130u) goto L_0201B452;
                if ((finalTarget & 0xFFFFFFFEu) - 33666078u < 58u) throw Recomp.JumpError("FUN_0201B41C", 33666134u, finalTarget);
                uint finalLink = ctx.R14;
                Recomp.IndirectJump(ctx, finalTarget);
                Recomp.TailJump(ctx, finalLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((finalTarget & 0x00000001u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// Takes a structure pointer p in R0. It copies [p+24] to p+36, clears the word at p+44 and
        /// returns 0 in R0, leaving R1 holding the copied value and R2 = p+36. It is a leaf routine
        /// with no stack frame and returns through LR directly.
        /// </summary>
        public static void FUN_0201B458(RecompContext ctx)
        {
            Recomp.NoteEntry(33666136u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(33666112u, 4, true) + CPUTiming.FetchCycles(33666144u, 3, true);
            Recomp.NoteBlock(ctx, 33666136u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33666136u);
            ctx.R1 = Loads.Word(ctx.R0 + 24u);
            ctx.R2 = ctx.R0;
            Memory.Write32(ctx.R0 + 36u, ctx.R1);
            uint baseValue = ctx.R2;
            uint offset = 36u;
            uint sum = baseValue + offset;
            // C and V come from the ADDS that computes p+36. N and Z are then overwritten by MOVS
            // R0, #0, so callers see Z set.
            ctx.C = sum < baseValue;
            ctx.V = (int)((baseValue ^ sum) & (offset ^ sum)) < 0;
            ctx.R2 = sum;
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0u;
            ctx.R0 = zero;
            // R2 + 8 is p+44, which FUN_0201B468 reads as the head of its chain.
            Memory.Write32(ctx.R2 + 8u, ctx.R0);
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                if ((target & 0xFFFFFFFEu) - 33666138u < 12u) throw Recomp.JumpError("FUN_0201B458", 33666148u, target);
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// With p in R0, walks a chain that starts at [p+44] and is linked through each node's word
        /// at +12. It writes [p+28] into each node's word at +8, then stores [p+28] at p+40 and
        /// returns it in R0. An empty chain (zero at p+44) goes straight to the final store. R3
        /// holds p+36 throughout.
        /// </summary>
        public static void FUN_0201B468(RecompContext ctx)
        {
            Recomp.NoteEntry(33666152u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33666162u))
                {
                    goto L_0201B472;
                }
                if (Recomp.TakePendingResume(33666172u))
                {
                    goto L_0201B47C;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33666144u, 5, true);
            Recomp.NoteBlock(ctx, 33666152u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33666152u);
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 + 36u;
            // R2 = [p+44], the first node; a zero here ends the walk before it starts.
            ctx.R2 = Loads.Word(ctx.R3 + 8u);
            uint cmpValue = ctx.R2;
            uint cmpZero = 0u;
            uint cmpResult = cmpValue - cmpZero;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpValue >= cmpZero;
            ctx.V = (int)((cmpValue ^ cmpZero) & (cmpValue ^ cmpResult)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33666172u, true);
                goto L_0201B47C;
            }
        // Loop head. Because it is its own block, cycles are charged and events are serviced once
        // per node.
        L_0201B472:
            Scheduler.Cycles += CPUTiming.FetchCycles(33666144u, 5, true);
            Recomp.NoteBlock(ctx, 33666162u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33666162u);
            // [p+28] is reloaded on every pass, so each node receives the value present when it is
            // visited.
            ctx.R1 = Loads.Word(ctx.R0 + 28u);
            Memory.Write32(ctx.R2 + 8u, ctx.R1);
            // Advances to the next node through +12. A non-zero link loops back; zero falls
            // through to the final store.
            ctx.R2 = Loads.Word(ctx.R2 + 12u);
            uint nextValue = ctx.R2;
            uint nextZero = 0u;
            uint nextResult = nextValue - nextZero;
            ctx.N = (int)nextResult < 0;
            ctx.Z = nextResult == 0u;
            ctx.C = nextValue >= nextZero;
            ctx.V = (int)((nextValue ^ nextZero) & (nextValue ^ nextResult)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33666162u, true);
                goto L_0201B472;
            }
        L_0201B47C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33666144u, 2, true) + CPUTiming.FetchCycles(33666176u, 1, true);
            // R0 is overwritten with [p+28]. R3 + 4 is p+40, so the same value ends up both at
            // p+40 and in R0 as the result.
            ctx.R0 = Loads.Word(ctx.R0 + 28u);
            Memory.Write32(ctx.R3 + 4u, ctx.R0);
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                uint alignedTarget = target & 0xFFFFFFFEu;
                if (alignedTarget == 33666162u) goto L_0201B472;
                if (alignedTarget == 33666172u) goto L_0201B47C;
                if ((target & 0xFFFFFFFEu) - 33666154u < 24u) throw Recomp.JumpError("FUN_0201B468", 33666176u, target);
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// With R0 = start and R1 = length, rounds the start up and the end (start + length) down
        /// to multiples of 4. If the start passes the end, or fewer than 48 bytes remain, it
        /// returns 0. Otherwise it calls FUN_0201B3B0 with R0 = aligned start, R1 = aligned end and
        /// R3 = aligned length, and returns whatever R0 that call leaves. R2 is passed through
        /// untouched.
        /// </summary>
        public static void FUN_0201B484(RecompContext ctx)
        {
            Recomp.NoteEntry(33666180u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33666202u))
                {
                    goto L_0201B49A;
                }
                if (Recomp.TakePendingResume(33666206u))
                {
                    goto L_0201B49E;
                }
                if (Recomp.TakePendingResume(33666210u))
                {
                    goto L_0201B4A2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33666176u, 8, true);
            Recomp.NoteBlock(ctx, 33666180u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33666180u);
            uint stackBase = ctx.R13;
            uint pushAddress = stackBase - 8u;
            Memory.Write32(pushAddress, ctx.R3);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = stackBase - 8u;
            // The end is formed from the unrounded start. Example: R0=0x2001, R1=0x100 give end
            // 0x2101 & ~3 = 0x2100 and start 0x2004, leaving 0xFC = 252 bytes, so the call is
            // made. With R1=0x30 the end is 0x2030 and only 44 bytes remain, so 0 is returned.
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R3 = 3u;
            ctx.R0 = ctx.R0 + 3u;
            ctx.R1 = ctx.R1 & ~ctx.R3;
            ctx.R0 = ctx.R0 & ~ctx.R3;
            uint cmpLeft = ctx.R0;
            uint cmpRight = ctx.R1;
            uint cmpResult = cmpLeft - cmpRight;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpLeft >= cmpRight;
            ctx.V = (int)((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpResult)) < 0;
            // C set and Z clear is an unsigned "higher", so a start beyond the end jumps to the
            // zero exit. Equal start and end fall through and then fail the size test with 0
            // bytes.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33666202u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33666176u, 3, true);
                ctx.R3 = ctx.R1 - ctx.R0;
                uint sizeValue = ctx.R3;
                // R3 = aligned length. A length of 48 or more (unsigned) jumps to the call;
                // anything smaller falls into the zero exit.
                uint minSize = 48u;
                uint sizeResult = sizeValue - minSize;
                ctx.N = (int)sizeResult < 0;
                ctx.Z = sizeResult == 0u;
                ctx.C = sizeValue >= minSize;
                ctx.V = (int)((sizeValue ^ minSize) & (sizeValue ^ sizeResult)) < 0;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33666206u, true);
                    goto L_0201B49E;
                }
            }
        // Zero exit, reached both from the failed checks and by fall-through. It pops R3 and the
        // return address pushed at entry.
        L_0201B49A:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33666176u, 2, true);
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0u;
            ctx.R0 = zero;
            uint popBase = ctx.R13;
            uint popAddress = popBase;
            ctx.R3 = Memory.Read32(popAddress);
            uint target = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = popBase + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // Any JumpError covers targets from 33666182 up to 33666212, where FUN_0201B4A4
            // begins.
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                uint alignedTarget = target & 0xFFFFFFFEu;
                if (alignedTarget == 33666202u) goto L_0201B49A;
                if (alignedTarget == 33666206u) goto L_0201B49E;
                if ((target & 0xFFFFFFFEu) - 33666182u < 30u) throw Recomp.JumpError("FUN_0201B484", 33666204u, target);
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 0x00000001u) << 5), 0x000000FF);
            return;
        L_0201B49E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33666176u, 1, true) + CPUTiming.FetchCycles(33666208u, 1, true);
            // 33665968 is 0x0201B3B0, the address in the callee's own name.
            Scheduler.Cycles += CPUTiming.JumpCycles(33665968u, true);
            ctx.R14 = 33666211u;
            Recomp.PushActiveCall(33666210u);
            Funcs.FUN_0201B3B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33666210u)) return;
        // Resume point after the call: the callee's R0 is returned unchanged, and only R3 and the
        // return address are popped.
        L_0201B4A2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33666208u, 1, true);
            uint finalBase = ctx.R13;
            uint finalAddress = finalBase;
            ctx.R3 = Memory.Read32(finalAddress);
            uint finalTarget = Memory.Read32(finalAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(finalAddress, 2, false);
            ctx.R13 = finalBase + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalTarget, (finalTarget & 1u) != 0u);
            if ((finalTarget & 0xFFFFFFFEu) != returnAddress)
            {
                uint alignedFinalTarget = finalTarget & 0xFFFFFFFEu;
                if (alignedFinalTarget == 33666202u) goto L_0201B49A;
                if (alignedFinalTarget == 33666206u) goto L_0201B49E;
                if ((finalTarget & 0xFFFFFFFEu) - 33666182u < 30u) throw Recomp.JumpError("FUN_0201B484", 33666210u, finalTarget);
                uint finalLink = ctx.R14;
                Recomp.IndirectJump(ctx, finalTarget);
                Recomp.TailJump(ctx, finalLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((finalTarget & 0x00000001u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// Loads a fixed odd address into R3 and branches to it with LR still holding the caller's
        /// return address. Bit 0 of the constant selects Thumb state for the target. No register
        /// other than R3 is changed here.
        /// </summary>
        public static void FUN_0201B4A4(RecompContext ctx)
        {
            Recomp.NoteEntry(33666212u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += CPUTiming.FetchCycles(33666208u, 2, true);
            Recomp.NoteBlock(ctx, 33666212u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33666212u);
            // Charges one word read from 33666216, the load that supplies R3's constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33666216u);
            ctx.R3 = 33664961u;
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // The target is compared to the caller's return address as on any return. Unless the
            // two coincide, control leaves through IndirectJump and then TailJump.
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                if ((target & 0xFFFFFFFEu) - 33666214u < 6u) throw Recomp.JumpError("FUN_0201B4A4", 33666214u, target);
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x00000001u) << 5), 0x000000FF);
            return;
        }

        /// <summary>
        /// With p in R0, size in R1 and a signed R2, computes q = p+36, raises a zero size to 1 and
        /// rounds the size up to a multiple of 4. It then calls FUN_0201B3DC when R2 &gt;= 0, or
        /// FUN_0201B41C with R2 negated when R2 &lt; 0, and returns that callee's R0. Example: R1=5
        /// and R2=-16 give R1=8 and a call to FUN_0201B41C with R2=16, which moves the word at p+40
        /// down by 8 bytes on a 16-byte boundary.
        /// </summary>
        public static void FUN_0201B4AC(RecompContext ctx)
        {
            Recomp.NoteEntry(33666220u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33666230u))
                {
                    goto L_0201B4B6;
                }
                if (Recomp.TakePendingResume(33666244u))
                {
                    goto L_0201B4C4;
                }
                if (Recomp.TakePendingResume(33666246u))
                {
                    goto L_0201B4C6;
                }
                if (Recomp.TakePendingResume(33666252u))
                {
                    goto L_0201B4CC;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33666208u, 4, true);
            Recomp.NoteBlock(ctx, 33666220u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33666220u);
            uint stackBase = ctx.R13;
            uint pushAddress = stackBase - 8u;
            Memory.Write32(pushAddress, ctx.R3);
            Memory.Write32(pushAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
            ctx.R13 = stackBase - 8u;
            // q = p+36. FUN_0201B41C then reads its bound at q, its top at q+4 and its flag byte
            // at q-4 = p+32.
            ctx.R0 = ctx.R0 + 36u;
            uint sizeArgument = ctx.R1;
            // A zero size becomes 1, so the rounding below yields 4 rather than 0.
            ctx.Z = sizeArgument == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33666230u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33666208u, 1, true);
                ctx.R1 = 1u;
            }
        L_0201B4B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33666208u, 5, true);
            // Rounds up to a multiple of 4 with (R1 + 3) & ~3; for example, 5 becomes 8 and 8
            // stays 8.
            ctx.R3 = 3u;
            ctx.R1 = ctx.R1 + 3u;
            ctx.R1 = ctx.R1 & ~ctx.R3;
            uint cmpValue = ctx.R2;
            uint cmpZero = 0u;
            uint cmpResult = cmpValue - cmpZero;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpValue >= cmpZero;
            ctx.V = (int)((cmpValue ^ cmpZero) & (cmpValue ^ cmpResult)) < 0;
            // N != V after comparing with 0 is a signed "less than". A negative R2 selects the
            // FUN_0201B41C path; zero or positive calls FUN_0201B3DC with R0, R1 and R2 as they
            // stand.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33666246u, true);
                goto L_0201B4C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33666240u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33666012u, true);
            // Return address 33666245 is odd for Thumb state and lands on L_0201B4C4, the
            // pop-and-return for this path.
            ctx.R14 = 33666245u;
            Recomp.PushActiveCall(33666244u);
            Funcs.FUN_0201B3DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33666244u)) return;
        L_0201B4C4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33666240u, 1, true);
            uint popBase = ctx.R13;
            uint popAddress = popBase;
            ctx.R3 = Memory.Read32(popAddress);
            uint target = Memory.Read32(popAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = popBase + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                uint alignedTarget = target & 0xFFFFFFFEu;
                if (alignedTarget == 33666230u) goto L_0201B4B6;
                if (alignedTarget == 33666246u) goto L_0201B4C6;
                // Any JumpError covers targets from 33666222 up to 33666254.
                if ((target & 0xFFFFFFFEu) - 33666222u < 32u) throw Recomp.JumpError("FUN_0201B4AC", 33666244u, target);
                uint savedLink = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 0x00000001u) << 5), 0x000000FF);
            return;
        L_0201B4C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33666240u, 3, true);
            uint subtrahend = ctx.R2;
            uint zero = 0u;
            // R2 = 0 - R2 turns the negative request into a positive alignment; for example, -16
            // becomes 16, which FUN_0201B41C turns into the mask 0xFFFFFFF0.
            uint negated = zero - subtrahend;
            ctx.N = (int)negated < 0;
            ctx.Z = negated == 0u;
            ctx.C = zero >= subtrahend;
            ctx.V = (int)((zero ^ subtrahend) & (zero ^ negated)) < 0;
            ctx.R2 = negated;
            Scheduler.Cycles += CPUTiming.JumpCycles(33666076u, true);
            ctx.R14 = 33666253u;
            Recomp.PushActiveCall(33666252u);
            Funcs.FUN_0201B41C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33666252u)) return;
        // Both call paths end in an identical pop. Each has its own label so that an unwinding run
        // can resume after the matching call.
        L_0201B4CC:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33666240u, 1, true);
            uint finalBase = ctx.R13;
            uint finalAddress = finalBase;
            ctx.R3 = Memory.Read32(finalAddress);
            uint finalTarget = Memory.Read32(finalAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(finalAddress, 2, false);
            ctx.R13 = finalBase + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(finalTarget, (finalTarget & 1u) != 0u);
            if ((finalTarget & 0xFFFFFFFEu) != returnAddress)
            {
                uint alignedFinalTarget = finalTarget & 0xFFFFFFFEu;
                if (alignedFinalTarget == 33666230u) goto L_0201B4B6;
                if (alignedFinalTarget == 33666246u) goto L_0201B4C6;
                if ((finalTarget & 0xFFFFFFFEu) - 33666222u < 32u) throw Recomp.JumpError("FUN_0201B4AC", 33666252u, finalTarget);
                uint finalLink = ctx.R14;
                Recomp.IndirectJump(ctx, finalTarget);
                Recomp.TailJump(ctx, finalLink, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((finalTarget & 0x00000001u) << 5), 0x000000FF);
            return;
        }
    }
}
#pragma warning restore CS8981
