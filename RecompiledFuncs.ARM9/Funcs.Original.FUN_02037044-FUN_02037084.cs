/*
 * Runs two guest routines as C#, with guest registers and flags held in ctx, guest memory accessed
 * through Memory and Loads, and CPU time charged to Scheduler.Cycles. FUN_02037044 saves R3-R5 and
 * LR and reserves a 16-byte stack buffer. It calls FUN_020A532C, fills the buffer, and calls
 * FUN_02032D04 on the buffer with index 0 and then 1. It passes both results to FUN_0203611C and,
 * if that returns non-zero, calls the function pointer found 48 bytes into the table the result's
 * first word points to. FUN_02037084 walks a chain of nodes linked at offset 12 and makes the same
 * offset-48 call for each node. Every direct call is followed by an unwinding check, and the
 * labels after calls let a pending resume re-enter the function midway.
 */
#pragma warning disable CS0164, CS0219, CS1541

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {

        /// <summary>Recompiled function: <c>FUN_02037044</c> (Ghidra-decompiled original).</summary>
        public static void FUN_02037044(RecompContext ctx)
        {
            // blockEntry is the guest address of the first instruction; it is reported to
            // NoteBlock, and HandleEvents receives the same address.
            uint blockEntry = 33779780u;
            Recomp.NoteEntry(33779780u);
            // Keeps the caller's return address with bit 0 cleared; at exit, a popped return
            // address equal to this counts as an ordinary return rather than a jump.
            uint returnBit = ctx.R14 & 0xFFFFFFFEu;
            // On a resume, control goes straight to the label after the call that was active,
            // skipping the prologue so the stack frame already in guest memory is reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33779790u)) goto LblC_33779790;
                if (Recomp.TakePendingResume(33779808u)) goto LblC_33779808;
                if (Recomp.TakePendingResume(33779818u)) goto LblC_33779818;
                if (Recomp.TakePendingResume(33779826u)) goto LblC_33779826;
                if (Recomp.TakePendingResume(33779836u)) goto LblC_33779836;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779776u, 5, true);
            Recomp.NoteBlock(ctx, blockEntry);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33779780u);
            }
            uint stackPointer = ctx.R13;
            // Pushes R3, R4, R5 and LR as one 16-byte block below SP, lowest register at the
            // lowest address; the exit block reads them back in the same order.
            uint address = stackPointer - 16u;
            Memory.Write32(address, ctx.R3);
            Memory.Write32(address + 4u, ctx.R4);
            Memory.Write32(address + 8u, ctx.R5);
            Memory.Write32(address + 12u, ctx.R14);
            // The four-word burst gets a sequential-access discount, so cycles are subtracted
            // here.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, true);
            ctx.R13 = stackPointer - 16u;
            // A further 16 bytes become the local buffer at the new SP; the exit block releases it
            // before popping.
            ctx.R13 = ctx.R13 - 16u;
            // Copies R0 into R4 as an add of zero: N and Z follow R0, while C and V always come
            // out clear because the sum equals the input.
            uint argValue = ctx.R0;
            uint argAddend = 0;
            uint argResult = argValue + argAddend;
            ctx.N = (int)argResult < 0;
            ctx.Z = argResult == 0;
            ctx.C = argResult < argValue;
            ctx.V = (int)((argValue ^ argResult) & (argAddend ^ argResult)) < 0;
            ctx.R4 = argResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            // R14 is the address after the call with bit 0 set; the same address without bit 0 is
            // the key for resuming here.
            ctx.R14 = 33779791u;
            Recomp.PushActiveCall(33779790u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress, return unless this call site is where it
            // resumes.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779790u)) return;
            LblC_33779790:
            Scheduler.Cycles += CPUTiming.FetchCycles(33779776u, 9, true);
            // R5 keeps the buffer address for both FUN_02032D04 calls.
            ctx.R5 = ctx.R13;
            // After these stores and the two at offsets 12 and 4, words 0 and 8 of the buffer hold
            // FUN_020A532C's result, and words 4 and 12 hold the incoming R0 kept in R4.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint bufferBase = ctx.R5;
            uint bufferOffset = 0;
            uint bufferAddress = bufferBase + bufferOffset;
            ctx.C = bufferAddress < bufferBase;
            ctx.V = (int)((bufferBase ^ bufferAddress) & (bufferOffset ^ bufferAddress)) < 0;
            ctx.R0 = bufferAddress;
            uint firstIndex = 0;
            ctx.N = (int)firstIndex < 0;
            ctx.Z = firstIndex == 0;
            // The first FUN_02032D04 call gets the buffer in R0 and index 0 in R1.
            ctx.R1 = firstIndex;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33779809u;
            Recomp.PushActiveCall(33779808u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779808u)) return;
            LblC_33779808:
            Scheduler.Cycles += CPUTiming.FetchCycles(33779808u, 5, true);
            // R4 can take the first result because the original R0 is already stored in the
            // buffer.
            ctx.R4 = ctx.R0;
            uint secondBufferBase = ctx.R5;
            uint secondBufferOffset = 0;
            uint secondBufferAddress = secondBufferBase + secondBufferOffset;
            ctx.C = secondBufferAddress < secondBufferBase;
            ctx.V = (int)((secondBufferBase ^ secondBufferAddress) & (secondBufferOffset ^ secondBufferAddress)) < 0;
            ctx.R0 = secondBufferAddress;
            uint secondIndex = 1;
            ctx.N = (int)secondIndex < 0;
            ctx.Z = secondIndex == 0;
            ctx.R1 = secondIndex;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
            ctx.R14 = 33779819u;
            Recomp.PushActiveCall(33779818u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779818u)) return;
            LblC_33779818:
            Scheduler.Cycles += CPUTiming.FetchCycles(33779808u, 4, true);
            // FUN_0203611C gets the first FUN_02032D04 result in R0 and the second in R1.
            ctx.R1 = ctx.R0;
            uint objectValue = ctx.R4;
            uint objectAddend = 0;
            uint objectResult = objectValue + objectAddend;
            ctx.N = (int)objectResult < 0;
            ctx.Z = objectResult == 0;
            ctx.C = objectResult < objectValue;
            ctx.V = (int)((objectValue ^ objectResult) & (objectAddend ^ objectResult)) < 0;
            ctx.R0 = objectResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(33775900u, true);
            ctx.R14 = 33779827u;
            Recomp.PushActiveCall(33779826u);
            Funcs.FUN_0203611C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779826u)) return;
            LblC_33779826:
            Scheduler.Cycles += CPUTiming.FetchCycles(33779808u, 2, true);
            uint lookupResult = ctx.R0;
            uint compareOperand = 0;
            uint compareResult = lookupResult - compareOperand;
            ctx.N = (int)compareResult < 0;
            ctx.Z = compareResult == 0;
            ctx.C = lookupResult >= compareOperand;
            ctx.V = (int)((lookupResult ^ compareOperand) & (lookupResult ^ compareResult)) < 0;
            // A zero result skips the indirect call and goes straight to the exit block.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779836u, true);
                goto LblC_33779836;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779808u, 3, true);
            // The object's first word gives a table, and that table's word at offset 48 is the
            // call target; R0 still holds the object when the target runs.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 48);
            {
                uint __lib = ctx.R1;
                ctx.R14 = 33779837u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lib, (__lib & 1) != 0);
                ctx.R14 = 33779837u;
                // LookupFunc turns the guest target address into a compiled function, so only
                // addresses it knows can be reached here.
                Recomp.LookupFunc(__lib)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779836u)) return;
            }
            LblC_33779836:
            while (true)
            {
            // The loop lets a popped return address that points back at this exit block run it
            // again; for example, 33779837 with bit 0 cleared is 33779836 and hits continue.
            Scheduler.Cycles += 1
                     + CPUTiming.FetchCycles(33779808u, 2, true)
                     + CPUTiming.FetchCycles(33779840u, 1, true);
            uint returnValue = 0;
            ctx.N = (int)returnValue < 0;
            ctx.Z = returnValue == 0;
            ctx.R0 = returnValue;
            // Frees the buffer so SP points at the saved registers again.
            ctx.R13 = ctx.R13 + 16;
            uint framePointer = ctx.R13;
            uint popAddress = framePointer;
            ctx.R3 = Memory.Read32(popAddress);
            ctx.R4 = Memory.Read32(popAddress + 4);
            ctx.R5 = Memory.Read32(popAddress + 8);
            // The saved LR is loaded into a local instead of being used as the PC, so the checks
            // below can route it.
            uint returnAddress = Memory.Read32(popAddress + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
            ctx.R13 = framePointer + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~1u) == returnBit)
            {
                // Copies bit 0 of the popped return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR(
                    (ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5),
                    0xFF);
                return;
            }
            if ((returnAddress & ~1u) == 33779836u) continue;
            // Any other address from 33779782 up to, but not including, 33779842 has no label to
            // land on and raises a JumpError.
            if ((returnAddress & ~1u) >= 33779782u && (returnAddress & ~1u) < 33779842u) throw Recomp.JumpError("FUN_02037044", 33779840, returnAddress);
            // An address outside the function is dispatched by IndirectJump, and TailJump then
            // receives the R14 from before that jump along with the entry return address.
            uint __fl = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddress);
            Recomp.TailJump(ctx, __fl, returnBit);
            // Sets the Thumb bit from bit 0 of the target, as the ordinary return does.
            ctx.WriteCPSR(
                (ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5),
                0xFF);
            return;
            }
        }


        /// <summary>Recompiled function: <c>FUN_02037084</c> (Ghidra-decompiled original).</summary>
        public static void FUN_02037084(RecompContext ctx)
        {
            uint blockEntry = 33779844u;
            Recomp.NoteEntry(33779844u);
            uint returnBit = ctx.R14 & 0xFFFFFFFEu;
            // There are four resume points: after the FUN_020A532C call, at the loop body head,
            // after the indirect call, and at the loop test.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33779850u)) goto LblC_33779850;
                if (Recomp.TakePendingResume(33779858u)) goto LblC_33779858;
                if (Recomp.TakePendingResume(33779866u)) goto LblC_33779866;
                if (Recomp.TakePendingResume(33779868u)) goto LblC_33779868;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779840u, 3, true);
            Recomp.NoteBlock(ctx, blockEntry);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33779844u);
            }
            // Pushes R4 and LR as an 8-byte block; R4 serves as the node cursor and is restored at
            // exit.
            uint stackPointer = ctx.R13;
            uint address = stackPointer - 8u;
            Memory.Write32(address, ctx.R4);
            Memory.Write32(address + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, true);
            ctx.R13 = stackPointer - 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
            ctx.R14 = 33779851u;
            Recomp.PushActiveCall(33779850u);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779850u)) return;
            LblC_33779850:
            Scheduler.Cycles += CPUTiming.FetchCycles(33779840u, 4, true);
            // Charges the word read at 33779876 that supplies the constant placed in R0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33779876u);
            // Reads a pointer from that fixed address, and the word 20 bytes into the structure it
            // points to becomes the first node in R4.
            ctx.R0 = 35242192;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(33779868u, true);
            // Enters at the loop test first, so a zero first node makes no indirect call at all.
            goto LblC_33779868;
            LblC_33779858:
            Scheduler.Cycles += CPUTiming.FetchCycles(33779840u, 4, true);
            // The loop body is its own block, so due events are serviced once per node.
            Recomp.NoteBlock(ctx, 33779858u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33779858u);
            }
            uint nodeValue = ctx.R4;
            uint nodeAddend = 0;
            uint nodeResult = nodeValue + nodeAddend;
            ctx.N = (int)nodeResult < 0;
            ctx.Z = nodeResult == 0;
            ctx.C = nodeResult < nodeValue;
            ctx.V = (int)((nodeValue ^ nodeResult) & (nodeAddend ^ nodeResult)) < 0;
            ctx.R0 = nodeResult;
            // Dispatches the same way as FUN_02037044: through the function pointer at offset 48
            // of the table named by the node's first word, with the node in R0.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 48);
            {
                uint __lib = ctx.R1;
                ctx.R14 = 33779867u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__lib, (__lib & 1) != 0);
                ctx.R14 = 33779867u;
                Recomp.LookupFunc(__lib)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779866u)) return;
            }
            LblC_33779866:
            Scheduler.Cycles += CPUTiming.FetchCycles(33779840u, 1, true);
            // Advances through the link 12 bytes into the current node; a chain of three nodes
            // makes three calls, and the third node's zero link then ends the walk.
            ctx.R4 = Loads.Word(ctx.R4 + 12);
            LblC_33779868:
            while (true)
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33779840u, 2, true);
            uint loopNode = ctx.R4;
            uint loopOperand = 0;
            uint loopResult = loopNode - loopOperand;
            ctx.Z = loopResult == 0;
            ctx.C = loopNode >= loopOperand;
            ctx.V = (int)((loopNode ^ loopOperand) & (loopNode ^ loopResult)) < 0;
            // A non-zero cursor branches back to the body.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779858u, true);
                goto LblC_33779858;
            }
            Scheduler.Cycles += 1
                     + CPUTiming.FetchCycles(33779872u, 2, true);
            uint returnValue = 0;
            ctx.N = (int)returnValue < 0;
            ctx.Z = returnValue == 0;
            ctx.R0 = returnValue;
            // With no local buffer, SP already points at the saved R4 and LR.
            uint framePointer = ctx.R13;
            uint popAddress = framePointer;
            ctx.R4 = Memory.Read32(popAddress);
            uint returnAddress = Memory.Read32(popAddress + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 2, false);
            ctx.R13 = framePointer + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~1u) == returnBit)
            {
                ctx.WriteCPSR(
                    (ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5),
                    0xFF);
                return;
            }
            // A popped address on one of the three interior labels re-enters there instead of
            // returning.
            if ((returnAddress & ~1u) == 33779858u) goto LblC_33779858;
            if ((returnAddress & ~1u) == 33779866u) goto LblC_33779866;
            if ((returnAddress & ~1u) == 33779868u) continue;
            // Other addresses from 33779846 up to, but not including, 33779880 have no label and
            // raise a JumpError.
            if ((returnAddress & ~1u) >= 33779846u && (returnAddress & ~1u) < 33779880u) throw Recomp.JumpError("FUN_02037084", 33779874, returnAddress);
            uint __fl = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddress);
            Recomp.TailJump(ctx, __fl, returnBit);
            ctx.WriteCPSR(
                (ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5),
                0xFF);
            return;
            }
        }
    }
}
