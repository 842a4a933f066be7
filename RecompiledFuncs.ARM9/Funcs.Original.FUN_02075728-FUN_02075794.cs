/*
 * Runs seven ARM9 Thumb routines as C# against a shared RecompContext, Memory and Scheduler. Each
 * one saves R4 and R14 in an 8-byte stack frame, keeps the incoming R0 in R4 and passes R4 + 4 to
 * FUN_0202E040. The first three then also pass R4 to FUN_0205799C, and every routine returns R4 in
 * R0 before restoring R4 and branching to the popped return address. Cycle charges are added per
 * straight run of code, and events are serviced only at entry, once Scheduler.Cycles has reached
 * NextEvent. Each call is wrapped in PushActiveCall/PopActiveCall and followed by an unwind check,
 * and a pending resume at entry restarts execution just after a call instead of at the top.
 */
using System;
using System.Runtime.CompilerServices;
using System.Numerics;
using NTRModern.ARM9;
using LibRecomp.ARM9;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Routine at 0x02075728 with two call sites. Its resume points are 0x02075732 and
            /// 0x02075738, the return addresses of those calls.
            /// </summary>
            public static void FUN_02075728(LibRecomp.RecompContext ctx)
            {
                // NoteEntry runs before any resume handling, so fresh and resumed entries are both
                // recorded.
                Recomp.NoteEntry(0x02075728);
                // Holds the entry return address with the Thumb bit cleared. The exit compares the
                // popped address against it to decide whether a plain C# return is enough.
                uint r14 = ctx.R14 & ~1u;
                
                // Each TakePendingResume tests one return point, and a match jumps to the code
                // after that call. The jump skips the entry charge, NoteBlock, the event check and
                // the push, so the tail runs with R4 and R13 as ctx holds them at that moment.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02075732)) goto cont_0x02075732;
                    if (Recomp.TakePendingResume(0x02075738)) goto cont_0x02075738;
                }
                // The base argument is the entry address rounded down to 32 bytes (0x02075728 &
                // ~0x1F = 0x02075720), and the whole run from entry to the first call site is
                // charged at once.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075720, 5, true);
                
                Recomp.NoteBlock(ctx, 0x02075728);
                // This is the only event check in the routine. Events that fall due during the
                // calls are left to the callees or to a later entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075728);
                // push {r4, lr}
                uint r13_2 = ctx.R13;
                // The frame sits two words below the current R13: R4 at R13 - 8 and R14 at R13 -
                // 4, the same order the pop reads them back.
                uint addr_0x02075738_28 = r13_2 - 8;
                
                Memory.Write32(addr_0x02075738_28, ctx.R4);
                
                Memory.Write32(addr_0x02075738_28 + 4, ctx.R14);
                
                // The two stores hit consecutive words, so the saving CPUTiming reports for such a
                // pair is subtracted from the running count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075738_28, 2, true);
                
                // R13 is lowered only after both stores, which address the frame from the old R13.
                // For example, R13 = 0x1000 stores at 0x0FF8 and 0x0FFC, then R13 becomes 0x0FF8.
                ctx.R13 = r13_2 - 8;
                
                // mov r4, r0
                ctx.R4 = ctx.R0;
                
                // add r0, r4, #0x4
                uint r4_0x0207573c = ctx.R4;
            uint uimm_0x0207573c_1 = 0x00000004u;
            uint uint_0x0207573c_2 = r4_0x0207573c + uimm_0x0207573c_1;
            // Flags follow an add of 4. N and Z come from the result. C is set on unsigned wrap:
            // R4 = 0xFFFFFFFE gives 2, and 2 < 0xFFFFFFFE. V is set when the result's sign differs
            // from both operands: R4 = 0x7FFFFFFE gives 0x80000002, which sets V and N.
            ctx.N = (int)uint_0x0207573c_2 < 0;
            ctx.Z = uint_0x0207573c_2 == 0;
            ctx.C = uint_0x0207573c_2 < r4_0x0207573c;
            ctx.V = (int)((r4_0x0207573c ^ uint_0x0207573c_2) & (uimm_0x0207573c_1 ^ uint_0x0207573c_2)) < 0;
            ctx.R0 = uint_0x0207573c_2;
                
                // bl FUN_0202e040
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                // The link value is the return point 0x02075732 with bit 0 set, marking a Thumb
                // return. PushActiveCall records the same point without that bit.
                ctx.R14 = 0x02075733;
                Recomp.PushActiveCall(0x02075732);
                Funcs.FUN_0202E040(ctx);
                // PopActiveCall runs as soon as the call returns and before the unwind test, so
                // the record pushed above is removed on both paths.
                Recomp.PopActiveCall();
                
                // If the callee started an unwind, this frame carries on only when TryResumeAt
                // accepts 0x02075732. Otherwise it returns at once and skips the pop and exit
                // below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075732))
                {
                    return;
                }
                // A resumed entry lands here with no locals from before the call set, so
                // everything after this label reads its inputs back from ctx.
                cont_0x02075732:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075720, 3, true);
                
                // add r0, r4, #0x0
                uint r4_0x02075732 = ctx.R4;
            // With an immediate of 0 the sum equals R4, so C and V always come out false and only
            // N and Z depend on R4.
            uint uimm_0x02075732_1 = 0x00000000u;
            uint uint_0x02075732_2 = r4_0x02075732 + uimm_0x02075732_1;
            ctx.N = (int)uint_0x02075732_2 < 0;
            ctx.Z = uint_0x02075732_2 == 0;
            ctx.C = uint_0x02075732_2 < r4_0x02075732;
            ctx.V = (int)((r4_0x02075732 ^ uint_0x02075732_2) & (uimm_0x02075732_1 ^ uint_0x02075732_2)) < 0;
            ctx.R0 = uint_0x02075732_2;
                
                // bl FUN_0205799c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                // The return point 0x02075738 with bit 0 set. PushActiveCall, TryResumeAt and the
                // cont_0x02075738 label all use the even address.
                ctx.R14 = 0x02075739;
                Recomp.PushActiveCall(0x02075738);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                
                // A refused resume after FUN_0205799C leaves here in the same way as after the
                // first call, with the frame still on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075738))
                {
                    return;
                }
                cont_0x02075738:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075720, 2, true);
                
                // add r0, r4, #0x0
                uint r4_0x02075738 = ctx.R4;
            // R0 receives R4 as the return value. The flags set here are the last ones this
            // routine writes before returning.
            uint uimm_0x02075738_1 = 0x00000000u;
            uint uint_0x02075738_2 = r4_0x02075738 + uimm_0x02075738_1;
            ctx.N = (int)uint_0x02075738_2 < 0;
            ctx.Z = uint_0x02075738_2 == 0;
            ctx.C = uint_0x02075738_2 < r4_0x02075738;
            ctx.V = (int)((r4_0x02075738 ^ uint_0x02075738_2) & (uimm_0x02075738_1 ^ uint_0x02075738_2)) < 0;
            ctx.R0 = uint_0x02075738_2;
                
                // pop {r4, lr}
                uint r13_1 = ctx.R13;
                // The frame is read from the current R13. The pop restores the pushed R4 and R14
                // only if the calls left R13 where the push set it.
                uint addr_0x02075752_48 = r13_1;
                
                ctx.R4 = Memory.Read32(addr_0x02075752_48);
                
                // The popped return address stays in a local and is never written to ctx.R14. It
                // drives the branch below, while ctx.R14 keeps whatever the last call left there.
                uint r14_1 = Memory.Read32(addr_0x02075752_48 + 4);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075752_48, 2, false);
                
                // R13 goes up by 8 after both reads, undoing the push.
                ctx.R13 = r13_1 + 8;
                
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                // A popped address equal to the entry R14, ignoring bit 0, is a plain return:
                // nothing is dispatched, and control goes back to the C# caller after the CPSR
                // update.
                if ((r14_1 & ~1u) != r14)
                {
                    // Unsigned wrap turns this into a range test for 0x0207572A..0x0207573B. A
                    // target of 0x02075732 gives 8 and throws, while the entry 0x02075728 gives
                    // 0xFFFFFFFE and goes on to IndirectJump.
                    if ((r14_1 & ~1u) - 0x0207572Au <= 0x11u)
                    {
                        // This method re-enters mid-body only through its cont_ labels, so any
                        // other address inside it is reported as an error instead of being
                        // dispatched.
                        throw Recomp.JumpError("FUN_02075728", 0x0207573A, r14_1);
                    }
                    // R14 is taken before IndirectJump runs, so TailJump receives the value from
                    // before that jump together with the entry R14.
                    uint lr_0x0207573c_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, lr_0x0207573c_1, r14);
                }
                // CPSR bit 5, the Thumb state bit, is rebuilt from bit 0 of the return address, and
                // every other CPSR bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_1 & 0x1) << 5, 0xff);
                
            }

            /// <summary>
            /// Routine at 0x0207573C, matching FUN_02075728 step for step. Its resume points are
            /// 0x02075746 and 0x0207574C.
            /// </summary>
            public static void FUN_0207573C(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x0207573C);
                // The comparison value for the exit, taken before the resume check so it is set on
                // every path.
                uint r14 = ctx.R14 & ~1u;
                
                if (Recomp.HasPendingResume)
                {
                    // A matched resume skips the push and the call before it, so the frame and R4
                    // from the earlier entry must still be in place.
                    if (Recomp.TakePendingResume(0x02075746)) goto cont_0x02075746;
                    if (Recomp.TakePendingResume(0x0207574C)) goto cont_0x0207574C;
                }
                // The code from 0x0207573C to the first call site crosses the 32-byte boundary at
                // 0x02075740. It is therefore charged through two FetchCycles calls, one against
                // base 0x02075720 and one against 0x02075740.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075720, 2, true)
                     + CPUTiming.FetchCycles(0x02075740, 3, true);
                
                Recomp.NoteBlock(ctx, 0x0207573C);
                // The event check comes after NoteBlock and the entry charge, and resumed entries
                // skip it.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207573C);
                // push {r4, lr}
                uint r13_2 = ctx.R13;
                // For example, R13 = 0x2000 puts R4 at 0x1FF8 and the caller's R14 at 0x1FFC.
                uint addr_0x0207574c_36 = r13_2 - 8;
                
                Memory.Write32(addr_0x0207574c_36, ctx.R4);
                
                Memory.Write32(addr_0x0207574c_36 + 4, ctx.R14);
                
                // The saving is worked out from the frame address, so it has to come after that
                // address is known.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x0207574c_36, 2, true);
                
                ctx.R13 = r13_2 - 8;
                
                // mov r4, r0
                ctx.R4 = ctx.R0;
                
                // add r0, r4, #0x4
                uint r4_0x02075750 = ctx.R4;
            uint uimm_0x02075750_1 = 0x00000004u;
            // R0 = R4 + 4 is the argument to FUN_0202E040. Nothing in this method reads these
            // flags before the next add overwrites them.
            uint uint_0x02075750_2 = r4_0x02075750 + uimm_0x02075750_1;
            ctx.N = (int)uint_0x02075750_2 < 0;
            ctx.Z = uint_0x02075750_2 == 0;
            ctx.C = uint_0x02075750_2 < r4_0x02075750;
            ctx.V = (int)((r4_0x02075750 ^ uint_0x02075750_2) & (uimm_0x02075750_1 ^ uint_0x02075750_2)) < 0;
            ctx.R0 = uint_0x02075750_2;
                
                // bl FUN_0202e040
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                // 0x02075747 is the return point 0x02075746 with bit 0 set.
                ctx.R14 = 0x02075747;
                Recomp.PushActiveCall(0x02075746);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                
                // On a refused resume the method leaves without restoring R4 or R13.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075746))
                {
                    return;
                }
                // A resume at 0x02075746 arrives here, and R4 is read back from ctx and not from a
                // local set before the call.
                cont_0x02075746:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075740, 3, true);
                
                // add r0, r4, #0x0
                uint r4_0x02075746 = ctx.R4;
            uint uimm_0x02075746_1 = 0x00000000u;
            uint uint_0x02075746_2 = r4_0x02075746 + uimm_0x02075746_1;
            ctx.N = (int)uint_0x02075746_2 < 0;
            ctx.Z = uint_0x02075746_2 == 0;
            ctx.C = uint_0x02075746_2 < r4_0x02075746;
            ctx.V = (int)((r4_0x02075746 ^ uint_0x02075746_2) & (uimm_0x02075746_1 ^ uint_0x02075746_2)) < 0;
            ctx.R0 = uint_0x02075746_2;
                
                // bl FUN_0205799c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                // The return point 0x0207574C with bit 0 set. It matches the cont_0x0207574C label
                // below.
                ctx.R14 = 0x0207574D;
                Recomp.PushActiveCall(0x0207574C);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207574C))
                {
                    return;
                }
                // A resume at 0x0207574C lands here, past both calls, so only the return value,
                // the pop and the exit remain.
                cont_0x0207574C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075740, 2, true);
                
                // add r0, r4, #0x0
                uint r4_0x0207574C = ctx.R4;
            uint uimm_0x0207574C_1 = 0x00000000u;
            uint uint_0x0207574C_2 = r4_0x0207574C + uimm_0x0207574C_1;
            ctx.N = (int)uint_0x0207574C_2 < 0;
            ctx.Z = uint_0x0207574C_2 == 0;
            ctx.C = uint_0x0207574C_2 < r4_0x0207574C;
            ctx.V = (int)((r4_0x0207574C ^ uint_0x0207574C_2) & (uimm_0x0207574C_1 ^ uint_0x0207574C_2)) < 0;
            ctx.R0 = uint_0x0207574C_2;
                
                // pop {r4, lr}
                uint r13_1 = ctx.R13;
                // The pop reads R4 from R13 and the return address from R13 + 4, the reverse of
                // the push layout.
                uint addr_0x02075766_36 = r13_1;
                
                ctx.R4 = Memory.Read32(addr_0x02075766_36);
                
                uint r14_1 = Memory.Read32(addr_0x02075766_36 + 4);
                
                // The pair of reads gets the same consecutive-word saving as the push.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075766_36, 2, false);
                
                ctx.R13 = r13_1 + 8;
                
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                if ((r14_1 & ~1u) != r14)
                {
                    // This tests the range 0x0207573E..0x0207574F. For example, 0x0207574C -
                    // 0x0207573E = 0x0E is within 0x11, so that target throws.
                    if ((r14_1 & ~1u) - 0x0207573Eu <= 0x11u)
                    {
                        throw Recomp.JumpError("FUN_0207573C", 0x0207574E, r14_1);
                    }
                    // ctx.R14 is saved before IndirectJump so TailJump gets the pre-jump value.
                    uint lr_0x0207574c_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, lr_0x0207574c_1, r14);
                }
                // For a popped 0x02000801 bit 5 ends up set, and for 0x02000800 it is cleared.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_1 & 0x1) << 5, 0xff);
                
            }

            /// <summary>
            /// Routine at 0x02075750, matching the two routines above. Its resume points are
            /// 0x0207575A and 0x02075760.
            /// </summary>
            public static void FUN_02075750(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02075750);
                uint r14 = ctx.R14 & ~1u;
                
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207575A)) goto cont_0x0207575A;
                    if (Recomp.TakePendingResume(0x02075760)) goto cont_0x02075760;
                }
                // The entry run from 0x02075750 stays inside the 32-byte line at 0x02075740, so
                // one FetchCycles call covers it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075740, 5, true);
                
                Recomp.NoteBlock(ctx, 0x02075750);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075750);
                // push {r4, lr}
                uint r13_2 = ctx.R13;
                // The frame is 8 bytes below R13, and R4 is stored first at the lower address.
                uint addr_0x02075760_36 = r13_2 - 8;
                
                Memory.Write32(addr_0x02075760_36, ctx.R4);
                
                Memory.Write32(addr_0x02075760_36 + 4, ctx.R14);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075760_36, 2, true);
                
                ctx.R13 = r13_2 - 8;
                
                // mov r4, r0
                ctx.R4 = ctx.R0;
                
                // add r0, r4, #0x4
                uint r4_0x02075764 = ctx.R4;
            uint uimm_0x02075764_1 = 0x00000004u;
            uint uint_0x02075764_2 = r4_0x02075764 + uimm_0x02075764_1;
            ctx.N = (int)uint_0x02075764_2 < 0;
            ctx.Z = uint_0x02075764_2 == 0;
            ctx.C = uint_0x02075764_2 < r4_0x02075764;
            ctx.V = (int)((r4_0x02075764 ^ uint_0x02075764_2) & (uimm_0x02075764_1 ^ uint_0x02075764_2)) < 0;
            // R0 = R4 + 4 feeds FUN_0202E040, and C is set only when R4 is 0xFFFFFFFC or above.
            ctx.R0 = uint_0x02075764_2;
                
                // bl FUN_0202e040
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                // 0x0207575B is the return point 0x0207575A with bit 0 set.
                ctx.R14 = 0x0207575B;
                Recomp.PushActiveCall(0x0207575A);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207575A))
                {
                    return;
                }
                // Resume target after FUN_0202E040. From here the code reads only ctx.
                cont_0x0207575A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02075740, 3, true);
                
                // add r0, r4, #0x0
                uint r4_0x0207575A = ctx.R4;
            uint uimm_0x0207575A_1 = 0x00000000u;
            uint uint_0x0207575A_2 = r4_0x0207575A + uimm_0x0207575A_1;
            ctx.N = (int)uint_0x0207575A_2 < 0;
            ctx.Z = uint_0x0207575A_2 == 0;
            ctx.C = uint_0x0207575A_2 < r4_0x0207575A;
            ctx.V = (int)((r4_0x0207575A ^ uint_0x0207575A_2) & (uimm_0x0207575A_1 ^ uint_0x0207575A_2)) < 0;
            ctx.R0 = uint_0x0207575A_2;
                
                // bl FUN_0205799c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                // 0x02075761 is the return point 0x02075760 with bit 0 set.
                ctx.R14 = 0x02075761;
                Recomp.PushActiveCall(0x02075760);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02075760))
                {
                    return;
                }
                // The tail charged below starts at 0x02075760, a 32-byte boundary, so its base is
                // 0x02075760 rather than 0x02075740.
                cont_0x02075760:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075760, 2, true);
                
                // add r0, r4, #0x0
                uint r4_0x02075760 = ctx.R4;
            uint uimm_0x02075760_1 = 0x00000000u;
            uint uint_0x02075760_2 = r4_0x02075760 + uimm_0x02075760_1;
            ctx.N = (int)uint_0x02075760_2 < 0;
            ctx.Z = uint_0x02075760_2 == 0;
            ctx.C = uint_0x02075760_2 < r4_0x02075760;
            ctx.V = (int)((r4_0x02075760 ^ uint_0x02075760_2) & (uimm_0x02075760_1 ^ uint_0x02075760_2)) < 0;
            ctx.R0 = uint_0x02075760_2;
                
                // pop {r4, lr}
                uint r13_1 = ctx.R13;
                // The frame address is the current R13, with no adjustment before the reads.
                uint addr_0x0207577A_36 = r13_1;
                
                ctx.R4 = Memory.Read32(addr_0x0207577A_36);
                
                uint r14_1 = Memory.Read32(addr_0x0207577A_36 + 4);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x0207577A_36, 2, false);
                
                ctx.R13 = r13_1 + 8;
                
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                // A plain return happens only when the popped address, with bit 0 cleared, equals
                // the entry R14.
                if ((r14_1 & ~1u) != r14)
                {
                    // This tests the range 0x02075752..0x02075763. 0x02075760 gives 0x0E and
                    // throws, while 0x02075764 gives 0x12 and is dispatched.
                    if ((r14_1 & ~1u) - 0x02075752u <= 0x11u)
                    {
                        throw Recomp.JumpError("FUN_02075750", 0x02075762, r14_1);
                    }
                    // Captured so TailJump sees ctx.R14 as it was before IndirectJump.
                    uint lr_0x02075760_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, lr_0x02075760_1, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_1 & 0x1) << 5, 0xff);
                
            }

            /// <summary>
            /// Routine at 0x02075764 with a single call, to FUN_0202E040. Its one resume point is
            /// 0x0207576E.
            /// </summary>
            public static void FUN_02075764(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02075764);
                uint r14 = ctx.R14 & ~1u;
                
                // The entry code runs unless a pending resume matches 0x0207576E. The ||
                // short-circuits, so TakePendingResume is consulted only when something is
                // pending, and a match skips the whole block.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0207576E))
                {
                    // The entry run from 0x02075764 lies in the 32-byte line at 0x02075760.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02075760, 5, true);
                    
                    Recomp.NoteBlock(ctx, 0x02075764);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075764);
                    // push {r4, lr}
                    uint r13_2 = ctx.R13;
                    // R4 goes to R13 - 8 and the caller's R14 to R13 - 4.
                    uint addr_0x02075774_36 = r13_2 - 8;
                    
                    Memory.Write32(addr_0x02075774_36, ctx.R4);
                    
                    Memory.Write32(addr_0x02075774_36 + 4, ctx.R14);
                    
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075774_36, 2, true);
                    
                    ctx.R13 = r13_2 - 8;
                    
                    // mov r4, r0
                    ctx.R4 = ctx.R0;
                    
                    // add r0, r4, #0x4
                    uint r4_0x02075778 = ctx.R4;
            uint uimm_0x02075778_1 = 0x00000004u;
            uint uint_0x02075778_2 = r4_0x02075778 + uimm_0x02075778_1;
            ctx.N = (int)uint_0x02075778_2 < 0;
            ctx.Z = uint_0x02075778_2 == 0;
            ctx.C = uint_0x02075778_2 < r4_0x02075778;
            ctx.V = (int)((r4_0x02075778 ^ uint_0x02075778_2) & (uimm_0x02075778_1 ^ uint_0x02075778_2)) < 0;
            // R0 = R4 + 4 is the argument to FUN_0202E040. These flags are overwritten after the
            // call.
            ctx.R0 = uint_0x02075778_2;
                    
                    // bl FUN_0202e040
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                    // 0x0207576F is the return point 0x0207576E with bit 0 set.
                    ctx.R14 = 0x0207576F;
                    Recomp.PushActiveCall(0x0207576E);
                    Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    
                    // A refused resume leaves from inside the block. Otherwise control falls out
                    // of the block into the same tail that a resume reaches.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207576E))
                    {
                        return;
                    }
                }
                // Both the normal path and a resume at 0x0207576E reach this charge, so it is
                // applied once on either path.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075760, 2, true);
                
                // add r0, r4, #0x0
                uint r4_0x0207576E = ctx.R4;
            // Returns R4 in R0. With 0 added, C and V are cleared and only N and Z follow R4.
            uint uimm_0x0207576E_1 = 0x00000000u;
            uint uint_0x0207576E_2 = r4_0x0207576E + uimm_0x0207576E_1;
            ctx.N = (int)uint_0x0207576E_2 < 0;
            ctx.Z = uint_0x0207576E_2 == 0;
            ctx.C = uint_0x0207576E_2 < r4_0x0207576E;
            ctx.V = (int)((r4_0x0207576E ^ uint_0x0207576E_2) & (uimm_0x0207576E_1 ^ uint_0x0207576E_2)) < 0;
            ctx.R0 = uint_0x0207576E_2;
                
                // pop {r4, lr}
                uint r13_1 = ctx.R13;
                // The pop assumes R13 still points at the frame written by the push.
                uint addr_0x0207577E_36 = r13_1;
                
                ctx.R4 = Memory.Read32(addr_0x0207577E_36);
                
                uint r14_1 = Memory.Read32(addr_0x0207577E_36 + 4);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x0207577E_36, 2, false);
                
                ctx.R13 = r13_1 + 8;
                
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                // A popped address matching the entry R14 skips dispatch and goes straight to the
                // CPSR update.
                if ((r14_1 & ~1u) != r14)
                {
                    // With only one call the range is narrower, 0x02075766..0x02075771. 0x0207576E
                    // gives 8 and throws, while 0x02075772 gives 0x0C and is dispatched.
                    if ((r14_1 & ~1u) - 0x02075766u <= 0x0Bu)
                    {
                        throw Recomp.JumpError("FUN_02075764", 0x02075770, r14_1);
                    }
                    // ctx.R14 is saved before IndirectJump so TailJump gets the value from before
                    // the jump.
                    uint lr_0x02075774_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, lr_0x02075774_1, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_1 & 0x1) << 5, 0xff);
            }

            /// <summary>
            /// Routine at 0x02075774, shaped like FUN_02075764. Its one resume point is 0x0207577E.
            /// </summary>
            public static void FUN_02075774(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02075774);
                uint r14 = ctx.R14 & ~1u;
                
                // Only a pending resume at 0x0207577E bypasses the push and call. With no pending
                // resume, the entry block always runs.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0207577E))
                {
                    // The entry run from 0x02075774 to the call site stays below 0x02075780, so
                    // base 0x02075760 alone covers it.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02075760, 5, true);
                    
                    Recomp.NoteBlock(ctx, 0x02075774);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075774);
                    // push {r4, lr}
                    uint r13_2 = ctx.R13;
                    // For example, R13 = 0x3000 stores R4 at 0x2FF8 and R14 at 0x2FFC, then lowers
                    // R13 to 0x2FF8.
                    uint addr_0x02075788_36 = r13_2 - 8;
                    
                    Memory.Write32(addr_0x02075788_36, ctx.R4);
                    
                    Memory.Write32(addr_0x02075788_36 + 4, ctx.R14);
                    
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075788_36, 2, true);
                    
                    ctx.R13 = r13_2 - 8;
                    
                    // mov r4, r0
                    ctx.R4 = ctx.R0;
                    
                    // add r0, r4, #0x4
                    uint r4_0x0207578C = ctx.R4;
            uint uimm_0x0207578C_1 = 0x00000004u;
            uint uint_0x0207578C_2 = r4_0x0207578C + uimm_0x0207578C_1;
            ctx.N = (int)uint_0x0207578C_2 < 0;
            ctx.Z = uint_0x0207578C_2 == 0;
            ctx.C = uint_0x0207578C_2 < r4_0x0207578C;
            ctx.V = (int)((r4_0x0207578C ^ uint_0x0207578C_2) & (uimm_0x0207578C_1 ^ uint_0x0207578C_2)) < 0;
            ctx.R0 = uint_0x0207578C_2;
                    
                    // bl FUN_0202e040
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                    // 0x0207577F is the return point 0x0207577E with bit 0 set.
                    ctx.R14 = 0x0207577F;
                    Recomp.PushActiveCall(0x0207577E);
                    Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207577E))
                    {
                        return;
                    }
                }
                // The tail from 0x0207577E runs across 0x02075780, so it is charged through two
                // FetchCycles calls with a count of 1 each, against bases 0x02075760 and
                // 0x02075780.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075760, 1, true)
                     + CPUTiming.FetchCycles(0x02075780, 1, true);
                
                // add r0, r4, #0x0
                uint r4_0x0207577E = ctx.R4;
            // R0 = R4 is the return value, and C and V end up false.
            uint uimm_0x0207577E_1 = 0x00000000u;
            uint uint_0x0207577E_2 = r4_0x0207577E + uimm_0x0207577E_1;
            ctx.N = (int)uint_0x0207577E_2 < 0;
            ctx.Z = uint_0x0207577E_2 == 0;
            ctx.C = uint_0x0207577E_2 < r4_0x0207577E;
            ctx.V = (int)((r4_0x0207577E ^ uint_0x0207577E_2) & (uimm_0x0207577E_1 ^ uint_0x0207577E_2)) < 0;
            ctx.R0 = uint_0x0207577E_2;
                
                // pop {r4, lr}
                uint r13_1 = ctx.R13;
                // The pop reads the frame at the current R13.
                uint addr_0x02075792_36 = r13_1;
                
                ctx.R4 = Memory.Read32(addr_0x02075792_36);
                
                uint r14_1 = Memory.Read32(addr_0x02075792_36 + 4);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075792_36, 2, false);
                
                ctx.R13 = r13_1 + 8;
                
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                if ((r14_1 & ~1u) != r14)
                {
                    // This tests the range 0x02075776..0x02075781. 0x0207577E gives 8 and throws.
                    if ((r14_1 & ~1u) - 0x02075776u <= 0x0Bu)
                    {
                        throw Recomp.JumpError("FUN_02075774", 0x02075780, r14_1);
                    }
                    // The value from before IndirectJump is passed on to TailJump.
                    uint lr_0x02075788_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, lr_0x02075788_1, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_1 & 0x1) << 5, 0xff);
            }

            /// <summary>
            /// Routine at 0x02075784, shaped like FUN_02075764. Its one resume point is 0x0207578E.
            /// </summary>
            public static void FUN_02075784(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02075784);
                uint r14 = ctx.R14 & ~1u;
                
                // A match at 0x0207578E skips the entry block, including the frame push.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0207578E))
                {
                    // The entry lies in the 32-byte line starting at 0x02075780, which is the base
                    // used here.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02075780, 5, true);
                    
                    Recomp.NoteBlock(ctx, 0x02075784);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075784);
                    // push {r4, lr}
                    uint r13_2 = ctx.R13;
                    uint addr_0x02075798_36 = r13_2 - 8;
                    
                    Memory.Write32(addr_0x02075798_36, ctx.R4);
                    
                    Memory.Write32(addr_0x02075798_36 + 4, ctx.R14);
                    
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x02075798_36, 2, true);
                    
                    ctx.R13 = r13_2 - 8;
                    
                    // mov r4, r0
                    ctx.R4 = ctx.R0;
                    
                    // add r0, r4, #0x4
                    uint r4_0x0207579C = ctx.R4;
            uint uimm_0x0207579C_1 = 0x00000004u;
            uint uint_0x0207579C_2 = r4_0x0207579C + uimm_0x0207579C_1;
            ctx.N = (int)uint_0x0207579C_2 < 0;
            ctx.Z = uint_0x0207579C_2 == 0;
            ctx.C = uint_0x0207579C_2 < r4_0x0207579C;
            ctx.V = (int)((r4_0x0207579C ^ uint_0x0207579C_2) & (uimm_0x0207579C_1 ^ uint_0x0207579C_2)) < 0;
            ctx.R0 = uint_0x0207579C_2;
                    
                    // bl FUN_0202e040
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                    // 0x0207578F is the return point 0x0207578E with bit 0 set.
                    ctx.R14 = 0x0207578F;
                    Recomp.PushActiveCall(0x0207578E);
                    Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207578E))
                    {
                        return;
                    }
                }
                // Both paths reach this charge; the tail from 0x0207578E stays inside the line at
                // 0x02075780.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075780, 2, true);
                
                // add r0, r4, #0x0
                uint r4_0x0207578E = ctx.R4;
            uint uimm_0x0207578E_1 = 0x00000000u;
            uint uint_0x0207578E_2 = r4_0x0207578E + uimm_0x0207578E_1;
            ctx.N = (int)uint_0x0207578E_2 < 0;
            ctx.Z = uint_0x0207578E_2 == 0;
            ctx.C = uint_0x0207578E_2 < r4_0x0207578E;
            ctx.V = (int)((r4_0x0207578E ^ uint_0x0207578E_2) & (uimm_0x0207578E_1 ^ uint_0x0207578E_2)) < 0;
            ctx.R0 = uint_0x0207578E_2;
                
                // pop {r4, lr}
                uint r13_1 = ctx.R13;
                // The frame address is taken straight from ctx.R13.
                uint addr_0x020757A2_36 = r13_1;
                
                ctx.R4 = Memory.Read32(addr_0x020757A2_36);
                
                uint r14_1 = Memory.Read32(addr_0x020757A2_36 + 4);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x020757A2_36, 2, false);
                
                ctx.R13 = r13_1 + 8;
                
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                if ((r14_1 & ~1u) != r14)
                {
                    // This tests the range 0x02075786..0x02075791. 0x0207578E gives 8 and throws,
                    // while 0x02075784, the entry, wraps and is dispatched.
                    if ((r14_1 & ~1u) - 0x02075786u <= 0x0Bu)
                    {
                        throw Recomp.JumpError("FUN_02075784", 0x02075790, r14_1);
                    }
                    // Saved before IndirectJump so TailJump receives the pre-jump R14.
                    uint lr_0x02075798_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, lr_0x02075798_1, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_1 & 0x1) << 5, 0xff);
            }

            /// <summary>
            /// Routine at 0x02075794, shaped like FUN_02075764. Its one resume point is 0x0207579E.
            /// </summary>
            public static void FUN_02075794(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x02075794);
                uint r14 = ctx.R14 & ~1u;
                
                // Only a pending resume at 0x0207579E bypasses the push and call below.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0207579E))
                {
                    // The entry run from 0x02075794 is charged against the line at 0x02075780.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02075780, 5, true);
                    
                    Recomp.NoteBlock(ctx, 0x02075794);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075794);
                    // push {r4, lr}
                    uint r13_2 = ctx.R13;
                    uint addr_0x020757A8_36 = r13_2 - 8;
                    
                    Memory.Write32(addr_0x020757A8_36, ctx.R4);
                    
                    Memory.Write32(addr_0x020757A8_36 + 4, ctx.R14);
                    
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x020757A8_36, 2, true);
                    
                    ctx.R13 = r13_2 - 8;
                    
                    // mov r4, r0
                    ctx.R4 = ctx.R0;
                    
                    // add r0, r4, #0x4
                    uint r4_0x020757AC = ctx.R4;
            uint uimm_0x020757AC_1 = 0x00000004u;
            uint uint_0x020757AC_2 = r4_0x020757AC + uimm_0x020757AC_1;
            ctx.N = (int)uint_0x020757AC_2 < 0;
            ctx.Z = uint_0x020757AC_2 == 0;
            ctx.C = uint_0x020757AC_2 < r4_0x020757AC;
            ctx.V = (int)((r4_0x020757AC ^ uint_0x020757AC_2) & (uimm_0x020757AC_1 ^ uint_0x020757AC_2)) < 0;
            ctx.R0 = uint_0x020757AC_2;
                    
                    // bl FUN_0202e040
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                    // 0x0207579F is the return point 0x0207579E with bit 0 set.
                    ctx.R14 = 0x0207579F;
                    Recomp.PushActiveCall(0x0207579E);
                    Funcs.FUN_0202E040(ctx);
                    Recomp.PopActiveCall();
                    
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207579E))
                    {
                        return;
                    }
                }
                // The tail from 0x0207579E crosses 0x020757A0, so it is split into two
                // single-count FetchCycles calls, against bases 0x02075780 and 0x020757A0.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02075780, 1, true)
                     + CPUTiming.FetchCycles(0x020757A0, 1, true);
                
                // add r0, r4, #0x0
                uint r4_0x0207579E = ctx.R4;
            uint uimm_0x0207579E_1 = 0x00000000u;
            uint uint_0x0207579E_2 = r4_0x0207579E + uimm_0x0207579E_1;
            ctx.N = (int)uint_0x0207579E_2 < 0;
            ctx.Z = uint_0x0207579E_2 == 0;
            ctx.C = uint_0x0207579E_2 < r4_0x0207579E;
            ctx.V = (int)((r4_0x0207579E ^ uint_0x0207579E_2) & (uimm_0x0207579E_1 ^ uint_0x0207579E_2)) < 0;
            ctx.R0 = uint_0x0207579E_2;
                
                // pop {r4, lr}
                uint r13_1 = ctx.R13;
                // The pop reads R4 and the return address from the frame at R13.
                uint addr_0x020757B2_36 = r13_1;
                
                ctx.R4 = Memory.Read32(addr_0x020757B2_36);
                
                uint r14_1 = Memory.Read32(addr_0x020757B2_36 + 4);
                
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x020757B2_36, 2, false);
                
                ctx.R13 = r13_1 + 8;
                
                // bx lr
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                if ((r14_1 & ~1u) != r14)
                {
                    // This tests the range 0x02075796..0x020757A1. 0x0207579E gives 8 and throws.
                    if ((r14_1 & ~1u) - 0x02075796u <= 0x0Bu)
                    {
                        throw Recomp.JumpError("FUN_02075794", 0x020757A0, r14_1);
                    }
                    // Captured before IndirectJump for TailJump.
                    uint lr_0x020757A8_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, lr_0x020757A8_1, r14);
                }
                // Bit 5 of CPSR is rebuilt from bit 0 of the popped address, and the other CPSR
                // bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (r14_1 & 0x1) << 5, 0xff);
            }
        }
    }

}
