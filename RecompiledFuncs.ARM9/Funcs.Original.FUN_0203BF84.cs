/*
 * Unlinks the node at R0 from a doubly linked list whose links sit at node+8 and node+12, with a
 * list record at node+4. That record's +4 and +8 hold the two end nodes and +12 a count. A node
 * whose +4 is zero is left untouched. Otherwise the count is decremented and each neighbour is
 * relinked past the node. When a neighbour is missing, the matching end pointer in the list record
 * is updated instead. Finally, the node's three fields are cleared. A pending resume can enter at
 * any internal label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // void FUN_0203bf84(int * param_1)
            // undefined         r0:1           <RETURN>
            // int *             r0:4           param_1
            public static void FUN_0203BF84(RecompContext ctx)
            {
                Recomp.NoteEntry(0x203bf84);
                uint unwindTarget = ctx.R14 & 0xfffffffe;
                // Resumed entries bypass the entry accounting and jump to the matching label
                // address.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x203bf9c)) {
                        goto LAB_0203bf9c;
                    }
                    if (Recomp.TakePendingResume(0x203bfae)) {
                        goto LAB_0203bfae;
                    }
                    if (Recomp.TakePendingResume(0x203bfba)) {
                        goto LAB_0203bfba;
                    }
                    if (Recomp.TakePendingResume(0x203bfcc)) {
                        goto LAB_0203bfcc;
                    }
                    if (Recomp.TakePendingResume(0x203bfd4)) {
                        goto LAB_0203bfd4;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf80, 3, true);
                Recomp.NoteBlock(ctx, 0x203bf84);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x203bf84);
                }
                // R2 = ReadWord(R0 + 4);
                ctx.R2 = Loads.Word(ctx.R0 + 4);
                // R2 = R2 - 0;
                uint owner = ctx.R2;
                uint ownerDiff = owner - 0;
                ctx.N = (int)ownerDiff < 0;
                ctx.Z = ownerDiff == 0;
                ctx.C = true;
                ctx.V = false;
                // A zero list pointer means the node is not linked, so the routine goes straight
                // to the return.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bfd4, true);
                    goto LAB_0203bfd4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf80, 6, true);
                // R1 = ReadWord(R2 + 0xc);
                ctx.R1 = Loads.Word(ctx.R2 + 12);
                // R1 = R1 - 1;
                ctx.R1 = ctx.R1 - 1;
                // WriteWord(R2 + 0xc, R1);
                Memory.Write32(ctx.R2 + 12, ctx.R1);
                // R2 = ReadWord(R0 + 8);
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                // With no node at +8, the node is the end held at list+4. That end must then move
                // to the node's +12 neighbour at 0x203bf9c.
                ctx.Z = ctx.R2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bf9c, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf80, 3, true);
                    // R1 = ReadWord(R0 + 0xc);
                    ctx.R1 = Loads.Word(ctx.R0 + 12);
                    // WriteWord(R2 + 0xc, R1);
                    Memory.Write32(ctx.R2 + 12, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bfae, true);
                    goto LAB_0203bfae;
                }
            LAB_0203bf9c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bf80, 2, true) + CPUTiming.FetchCycles(0x203bfa0, 5, true);
                // R2 = ReadWord(R0 + 0xc);
                ctx.R2 = Loads.Word(ctx.R0 + 12);
                // R1 = ReadWord(R0 + 0x4);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                // WriteWord(R1 + 0x4, R2);
                Memory.Write32(ctx.R1 + 4, ctx.R2);
                // R1 = ReadWord(R0 + 0x4);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                // R2 = ReadWord(R1 + 4);
                ctx.R2 = Loads.Word(ctx.R1 + 4);
                // The new end at list+4 is read back from the list. If it exists, its +8 link is
                // cleared so nothing points back at the removed node.
                ctx.Z = ctx.R2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bfae, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfa0, 2, true);
                    // R1 = 0;
                    ctx.R1 = 0;
                    // WriteWord(R2 + 8, R1);
                    Memory.Write32(ctx.R2 + 8, ctx.R1);
                }
            LAB_0203bfae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfa0, 3, true);
                // R2 = ReadWord(R0 + 0xc);
                ctx.R2 = Loads.Word(ctx.R0 + 12);
                // R2 = R2 - 0;
                uint next = ctx.R2;
                uint nextDiff = next - 0;
                ctx.Z = nextDiff == 0;
                ctx.C = true;
                ctx.V = false;
                // With no node at +12, the node is the end held at list+8, which is handled at
                // 0x203bfba. Otherwise the +12 neighbour's +8 link takes the node's +8 neighbour.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bfba, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfa0, 3, true);
                    // R1 = ReadWord(R0 + 0x8);
                    ctx.R1 = Loads.Word(ctx.R0 + 8);
                    // WriteWord(R2 + 8, R1);
                    Memory.Write32(ctx.R2 + 8, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bfcc, true);
                    goto LAB_0203bfcc;
                }
            // Example: removing the last node C of A-B-C stores B at list+8 and clears B's +12
            // link.
            LAB_0203bfba:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfa0, 3, true) + CPUTiming.FetchCycles(0x203bfc0, 4, true);
                // R2 = ReadWord(R0 + 0x8);
                ctx.R2 = Loads.Word(ctx.R0 + 8);
                // R1 = ReadWord(R0 + 0x4);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                // WriteWord(R1 + 0x8, R2);
                Memory.Write32(ctx.R1 + 8, ctx.R2);
                // R1 = ReadWord(R0 + 0x4);
                ctx.R1 = Loads.Word(ctx.R0 + 4);
                // R2 = ReadWord(R1 + 8);
                ctx.R2 = Loads.Word(ctx.R1 + 8);
                // R2 = R2 - 0;
                uint previous = ctx.R2;
                uint previousDiff = previous - 0;
                ctx.Z = previousDiff == 0;
                ctx.C = true;
                ctx.V = false;
                // If the new end at list+8 is zero, the list has just become empty and there is no
                // link to clear.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203bfcc, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfc0, 2, true);
                    // R1 = 0;
                    ctx.R1 = 0;
                    // WriteWord(R2 + 0xc, R1);
                    Memory.Write32(ctx.R2 + 12, ctx.R1);
                }
            LAB_0203bfcc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfc0, 4, true);
                // R1 = 0;
                ctx.N = false;
                // Loading 0 with flags leaves N clear and Z set.
                ctx.Z = true;
                ctx.R1 = 0;
                // WriteWord(R0 + 4, R1);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                // WriteWord(R0 + 8, R1);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                // WriteWord(R0 + 0xc, R1);
                Memory.Write32(ctx.R0 + 12, ctx.R1);
            LAB_0203bfd4:
                uint returnAddress;
                uint target;
                // The return address stays in R14 here, nothing is popped, and an address inside
                // the routine re-enters the body at the matching label.
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x203bfc0, 1, true);
                    returnAddress = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                    if ((returnAddress & 0xfffffffe) == unwindTarget) {
                        goto Returned;
                    }
                    target = returnAddress & 0xfffffffe;
                    // Targets are split at 0x203bfae; any lower address other than the two labels
                    // leaves the loop and goes to the range check below.
                    if (target <= 0x203bfae) {
                        switch (target) {
                            case 0x203bf9c:
                                goto LAB_0203bf9c;
                            case 0x203bfae:
                                goto LAB_0203bfae;
                        }
                        break;
                    }
                    switch (target) {
                        case 0x203bfba:
                            goto LAB_0203bfba;
                        case 0x203bfcc:
                            goto LAB_0203bfcc;
                    }
                } while (target == 0x203bfd4);
                // Addresses from 0x203bf86 to 0x203bfd5 that no label claimed throw. Any other
                // address is followed as an indirect jump.
                if ((returnAddress & 0xfffffffe) - 0x203bf86 < 80) {
                    throw Recomp.JumpError("FUN_0203BF84", 0x203bfd4, returnAddress);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, link, unwindTarget);
            Returned:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xff);
            }
        }
    }
}
