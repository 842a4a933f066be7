/*
 * Three guest routines run against a shared RecompContext register set, reading and writing guest
 * memory through Memory and Loads and adding each step's cost to Scheduler.Cycles. FUN_020D3BA4
 * and FUN_020D3BE0 take an object pointer in R0 and store a fixed word at its start. They may
 * decrement a counter and clear a flag bit that the object points to, then pass the word at offset
 * 0x2C to FUN_020D3C24. After further calls they return the same pointer in R0. FUN_020D3C24 walks
 * entries by a stride and a count, calling through a pointer held in each entry. Every routine can
 * be re-entered partway through its Resume labels when a resume is pending, and returns through a
 * popped return address whose bit 0 selects Thumb state.
 */
using RecompContext = LibRecomp.RecompContext;
using Shifter = LibRecomp.Shifter;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
public static partial class Funcs {
public static partial class Original {
/// <summary>
/// Takes the object in R0 and returns it unchanged in R0. R4 is preserved for the caller through
/// the two-word stack frame.
/// </summary>
public static void FUN_020D3BA4(RecompContext ctx) {
Recomp.NoteEntry(34421668u);
// The caller's return address with bit 0 cleared. At exit it is compared with the popped R14 to
// choose between a plain return and a jump back into this routine's own labels.
uint entryReturn = ctx.R14 & ~1u;
// While a resume is pending, the first address that matches jumps straight to its label and skips
// the prologue. Each label is the address just after a conditional skip or a call.
if(Recomp.HasPendingResume) {
if(Recomp.TakePendingResume(34421688u)) goto Resume_34421688;
if(Recomp.TakePendingResume(34421708u)) goto Resume_34421708;
if(Recomp.TakePendingResume(34421714u)) goto Resume_34421714;
if(Recomp.TakePendingResume(34421720u)) goto Resume_34421720;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34421664u, 7, true);
Recomp.NoteBlock(ctx, 34421668u);
// Queued scheduler events run before the first memory access once the cycle count reaches
// NextEvent.
if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34421668u);
// Push R4, R14
uint sp = ctx.R13;
uint frame = sp - 8u;
Memory.Write32(frame, ctx.R4);
Memory.Write32(frame + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
ctx.R13 = sp - 8u;
// From here on R4 holds the incoming object pointer, so it survives the calls below. The caller's
// R4 comes back from the frame at exit.
ctx.R4 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34421724u);
// Load R4 + 0x0038 into R1, store the literal to R4
ctx.R0 = 34681124u;
ctx.R1 = Loads.Word(ctx.R4 + 56u);
// The literal is stored whether or not the zero test below succeeds.
Memory.Write32(ctx.R4, ctx.R0);
ctx.Z = ctx.R1 == 0u;
// A zero word at offset 0x38 means no counter. Otherwise that word is a pointer, and the word it
// points to is decremented, wrapping 0 to 0xFFFFFFFF.
if(ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34421688u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34421664u, 3, true);
// Decrement the word at R1
ctx.R0 = Loads.Word(ctx.R1);
ctx.R0 = ctx.R0 - 1u;
Memory.Write32(ctx.R1, ctx.R0);
}
Resume_34421688:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421664u, 3, true);
// Load R4 + 0x0030 into R0 and compare with 0
ctx.R0 = Loads.Word(ctx.R4 + 48u);
uint compared = ctx.R0;
uint difference = compared - 0u;
ctx.N = (int)difference < 0;
ctx.Z = difference == 0u;
// Subtracting zero always leaves C set and V clear, so only N and Z depend on the loaded word.
ctx.C = compared >= 0u;
ctx.V = (int)((compared ^ 0u) & (compared ^ difference)) < 0;
uint shifted, masked;
if(ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34421708u, true);
} else {
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34421664u, 1, true) + CPUTiming.FetchCycles(34421696u, 6, true);
// Clear bit [R4 + 0x0034] in the word at R0
ctx.R1 = Loads.Word(ctx.R4 + 52u);
ctx.R2 = 1u;
// Example: if the word at offset 0x34 is 3, R2 becomes 1<<3 = 8 and R1 becomes 0xFFFFFFF7. The AND
// then clears bit 3 of the word at R0 and leaves the other bits.
shifted = Shifter.LSL(ctx.R2, ctx.R1 & 255u);
ctx.C = Shifter.LSLCarry(ctx.R2, ctx.R1 & 255u, ctx.C);
ctx.R2 = shifted;
ctx.R3 = Loads.Word(ctx.R0);
ctx.R1 = ~ctx.R2;
masked = ctx.R1 & ctx.R3;
ctx.N = (int)masked < 0;
ctx.Z = masked == 0u;
ctx.R1 = masked;
Memory.Write32(ctx.R0, ctx.R1);
}
Resume_34421708:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421696u, 3, true);
// Load R4 + 0x002c into R0, branch with link to 020D3C24
ctx.R0 = Loads.Word(ctx.R4 + 44u);
Scheduler.Cycles += CPUTiming.JumpCycles(34421796u, true);
// R14 is the resume address with bit 0 set, so the callee returns in Thumb state to the label
// below.
ctx.R14 = 34421715u;
Recomp.PushActiveCall(34421714u);
Funcs.FUN_020D3C24(ctx);
Recomp.PopActiveCall();
// While unwinding, this routine returns at once unless this call site is the resume target. That
// lets the unwind pass outward through the callers.
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421714u)) return;
Resume_34421714:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421696u, 3, true);
// Add #0: R0 = R4 + 0
uint firstAddend = ctx.R4;
uint firstSum = firstAddend + 0u;
ctx.N = (int)firstSum < 0;
ctx.Z = firstSum == 0u;
ctx.C = firstSum < firstAddend;
ctx.V = (int)((firstAddend ^ firstSum) & (0u ^ firstSum)) < 0;
ctx.R0 = firstSum;
// Branch with link to 020250AC
Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
ctx.R14 = 34421721u;
Recomp.PushActiveCall(34421720u);
Funcs.FUN_020250AC(ctx);
Recomp.PopActiveCall();
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421720u)) return;
Resume_34421720:;
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34421696u, 2, true);
// Add #0: R0 = R4 + 0
uint secondAddend = ctx.R4;
uint secondSum = secondAddend + 0u;
ctx.N = (int)secondSum < 0;
ctx.Z = secondSum == 0u;
ctx.C = secondSum < secondAddend;
ctx.V = (int)((secondAddend ^ secondSum) & (0u ^ secondSum)) < 0;
// R0 is left holding the object pointer as the return value.
ctx.R0 = secondSum;
// Load R4, R14 from stack
uint r13 = ctx.R13;
ctx.R4 = Memory.Read32(r13);
uint r14 = Memory.Read32(r13 + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2, false);
ctx.R13 = r13 + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0u);
// A popped address equal to the entry return needs only the mode switch below. Addresses of this
// routine's own labels re-enter it, and anything else is dispatched as an indirect jump.
if((r14 & ~1u) != entryReturn) {
switch(r14 & ~1u) {
case 34421688u: goto Resume_34421688;
case 34421708u: goto Resume_34421708;
}
// The unsigned subtraction wraps addresses below the base to large values, so only targets from
// 34421670 through 34421727 with no matching label throw.
if((r14 & ~1u) - 34421670u < 58u) throw Recomp.JumpError("FUN_020D3BA4", 34421722u, r14);
var ret = ctx.R14;
Recomp.IndirectJump(ctx, r14);
Recomp.TailJump(ctx, ret, entryReturn);
}
// CPSR bit 5 is copied from bit 0 of the return address, so an odd return address selects Thumb
// state.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1u) << 5), 0xFF);
}
/// <summary>
/// Matches FUN_020D3BA4 step for step, with an extra call to FUN_0205799C before returning the
/// object pointer in R0.
/// </summary>
public static void FUN_020D3BE0(RecompContext ctx) {
Recomp.NoteEntry(34421728u);
uint entryReturn = ctx.R14 & ~1u;
if(Recomp.HasPendingResume) {
if(Recomp.TakePendingResume(34421748u)) goto Resume_34421748;
if(Recomp.TakePendingResume(34421768u)) goto Resume_34421768;
if(Recomp.TakePendingResume(34421774u)) goto Resume_34421774;
if(Recomp.TakePendingResume(34421780u)) goto Resume_34421780;
if(Recomp.TakePendingResume(34421786u)) goto Resume_34421786;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34421728u, 7, true);
Recomp.NoteBlock(ctx, 34421728u);
if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34421728u);
// Push R4, R14
uint sp = ctx.R13;
uint frame = sp - 8u;
Memory.Write32(frame, ctx.R4);
Memory.Write32(frame + 4u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
ctx.R13 = sp - 8u;
ctx.R4 = ctx.R0;
Scheduler.Cycles += CPUTiming.ReadWordCycles(34421792u);
// Load R4 + 0x0038 into R1, store the literal to R4
ctx.R0 = 34681124u;
ctx.R1 = Loads.Word(ctx.R4 + 56u);
// The literal lands at offset 0 of the object before the counter at offset 0x38 is examined.
Memory.Write32(ctx.R4, ctx.R0);
ctx.Z = ctx.R1 == 0u;
if(ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34421748u, true);
} else {
Scheduler.Cycles += CPUTiming.FetchCycles(34421728u, 3, true);
// Decrement the word at R1
ctx.R0 = Loads.Word(ctx.R1);
ctx.R0 = ctx.R0 - 1u;
Memory.Write32(ctx.R1, ctx.R0);
}
Resume_34421748:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421728u, 3, true);
// Load R4 + 0x0030 into R0 and compare with 0
ctx.R0 = Loads.Word(ctx.R4 + 48u);
uint compared = ctx.R0;
uint difference = compared - 0u;
ctx.N = (int)difference < 0;
ctx.Z = difference == 0u;
ctx.C = compared >= 0u;
ctx.V = (int)((compared ^ 0u) & (compared ^ difference)) < 0;
uint shifted, masked;
if(ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34421768u, true);
} else {
// This branch also clears a bit: a shift amount of 5 at offset 0x34 clears bit 5 of the word at
// R0.
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34421728u, 3, true) + CPUTiming.FetchCycles(34421760u, 4, true);
// Clear bit [R4 + 0x0034] in the word at R0
ctx.R1 = Loads.Word(ctx.R4 + 52u);
ctx.R2 = 1u;
shifted = Shifter.LSL(ctx.R2, ctx.R1 & 255u);
ctx.C = Shifter.LSLCarry(ctx.R2, ctx.R1 & 255u, ctx.C);
ctx.R2 = shifted;
ctx.R3 = Loads.Word(ctx.R0);
ctx.R1 = ~ctx.R2;
masked = ctx.R1 & ctx.R3;
ctx.N = (int)masked < 0;
ctx.Z = masked == 0u;
ctx.R1 = masked;
Memory.Write32(ctx.R0, ctx.R1);
}
Resume_34421768:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421760u, 3, true);
// Load R4 + 0x002c into R0, branch with link to 020D3C24
ctx.R0 = Loads.Word(ctx.R4 + 44u);
Scheduler.Cycles += CPUTiming.JumpCycles(34421796u, true);
ctx.R14 = 34421775u;
Recomp.PushActiveCall(34421774u);
Funcs.FUN_020D3C24(ctx);
Recomp.PopActiveCall();
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421774u)) return;
Resume_34421774:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421760u, 3, true);
// Add #0: R0 = R4 + 0
uint firstAddend = ctx.R4;
uint firstSum = firstAddend + 0u;
ctx.N = (int)firstSum < 0;
ctx.Z = firstSum == 0u;
ctx.C = firstSum < firstAddend;
ctx.V = (int)((firstAddend ^ firstSum) & (0u ^ firstSum)) < 0;
ctx.R0 = firstSum;
// Branch with link to 020250AC
Scheduler.Cycles += CPUTiming.JumpCycles(33706156u, true);
ctx.R14 = 34421781u;
Recomp.PushActiveCall(34421780u);
Funcs.FUN_020250AC(ctx);
Recomp.PopActiveCall();
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421780u)) return;
Resume_34421780:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421760u, 3, true);
// Add #0: R0 = R4 + 0
uint secondAddend = ctx.R4;
uint secondSum = secondAddend + 0u;
ctx.N = (int)secondSum < 0;
ctx.Z = secondSum == 0u;
ctx.C = secondSum < secondAddend;
ctx.V = (int)((secondAddend ^ secondSum) & (0u ^ secondSum)) < 0;
ctx.R0 = secondSum;
// Branch with link to 0205799C
Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
ctx.R14 = 34421787u;
Recomp.PushActiveCall(34421786u);
// Runs with R0 equal to the object pointer, restored from R4 after FUN_020250AC returns.
Funcs.FUN_0205799C(ctx);
Recomp.PopActiveCall();
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421786u)) return;
Resume_34421786:;
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34421760u, 2, true);
// Add #0: R0 = R4 + 0
uint thirdAddend = ctx.R4;
uint thirdSum = thirdAddend + 0u;
ctx.N = (int)thirdSum < 0;
ctx.Z = thirdSum == 0u;
ctx.C = thirdSum < thirdAddend;
ctx.V = (int)((thirdAddend ^ thirdSum) & (0u ^ thirdSum)) < 0;
ctx.R0 = thirdSum;
// Load R4, R14 from stack
uint r13 = ctx.R13;
ctx.R4 = Memory.Read32(r13);
uint r14 = Memory.Read32(r13 + 4u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 2, false);
ctx.R13 = r13 + 8u;
Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0u);
if((r14 & ~1u) != entryReturn) {
switch(r14 & ~1u) {
case 34421748u: goto Resume_34421748;
case 34421768u: goto Resume_34421768;
}
// Only addresses from 34421730 through 34421795 with no matching label are treated as an invalid
// jump.
if((r14 & ~1u) - 34421730u < 66u) throw Recomp.JumpError("FUN_020D3BE0", 34421788u, r14);
var ret = ctx.R14;
Recomp.IndirectJump(ctx, r14);
Recomp.TailJump(ctx, ret, entryReturn);
}
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1u) << 5), 0xFF);
}
/// <summary>
/// R0 is the block argument. It is kept in R7 for FUN_02026E04 and FUN_02026CE8, and R3 to R7 are
/// preserved for the caller.
/// </summary>
public static void FUN_020D3C24(RecompContext ctx) {
Recomp.NoteEntry(34421796u);
uint entryReturn = ctx.R14 & ~1u;
if(Recomp.HasPendingResume) {
if(Recomp.TakePendingResume(34421804u)) goto Resume_34421804;
if(Recomp.TakePendingResume(34421812u)) goto Resume_34421812;
if(Recomp.TakePendingResume(34421820u)) goto Resume_34421820;
if(Recomp.TakePendingResume(34421824u)) goto Resume_34421824;
if(Recomp.TakePendingResume(34421834u)) goto Resume_34421834;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34421792u, 4, true);
Recomp.NoteBlock(ctx, 34421796u);
if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34421796u);
// Push R3, R4, R5, R6, R7, R14
uint sp = ctx.R13;
// Six words (24 bytes) are pushed. R3 is among them, so it comes back unchanged too.
uint frame = sp - 24u;
Memory.Write32(frame, ctx.R3);
Memory.Write32(frame + 4u, ctx.R4);
Memory.Write32(frame + 8u, ctx.R5);
Memory.Write32(frame + 12u, ctx.R6);
Memory.Write32(frame + 16u, ctx.R7);
Memory.Write32(frame + 20u, ctx.R14);
Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
ctx.R13 = sp - 24u;
// Add #0: R7 = R0 + 0
uint listAddend = ctx.R0;
uint listSum = listAddend + 0u;
ctx.N = (int)listSum < 0;
ctx.Z = listSum == 0u;
ctx.C = listSum < listAddend;
ctx.V = (int)((listAddend ^ listSum) & (0u ^ listSum)) < 0;
// R7 keeps the argument across the loop so the final call receives it again.
ctx.R7 = listSum;
// Branch with link to 02026E04
Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
ctx.R14 = 34421805u;
Recomp.PushActiveCall(34421804u);
Funcs.FUN_02026E04(ctx);
Recomp.PopActiveCall();
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421804u)) return;
Resume_34421804:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421792u, 4, true);
// R4 = R7, R6 = stride, R5 = count
ctx.R4 = ctx.R7;
// The R0 returned by FUN_02026E04 is read as a pointer to two words: the stride at +0 and the
// count at +4.
ctx.R6 = Loads.Word(ctx.R0);
ctx.R5 = Loads.Word(ctx.R0 + 4u);
Scheduler.Cycles += CPUTiming.JumpCycles(34421824u, true);
// The loop test runs before the body, so a count of zero makes no calls.
goto Resume_34421824;
Resume_34421812:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421792u, 4, true);
Recomp.NoteBlock(ctx, 34421812u);
// Checking events at the top of every iteration lets scheduler events run during long walks.
if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34421812u);
// Add #0: R0 = R4 + 0
uint entryAddend = ctx.R4;
uint entrySum = entryAddend + 0u;
ctx.N = (int)entrySum < 0;
ctx.Z = entrySum == 0u;
ctx.C = entrySum < entryAddend;
ctx.V = (int)((entryAddend ^ entrySum) & (0u ^ entrySum)) < 0;
ctx.R0 = entrySum;
// Call through the function pointer at [[R0]]
ctx.R1 = Loads.Word(ctx.R0);
// Double dereference: the entry's first word points to a table whose first word is the call
// target. The entry address is passed in R0.
ctx.R1 = Loads.Word(ctx.R1);
uint target = ctx.R1;
ctx.R14 = 34421821u;
Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
ctx.R14 = 34421821u;
// LookupFunc maps the guest address to a routine. Bit 0 of the target tells JumpCycles whether it
// is Thumb code.
Recomp.LookupFunc(target).Invoke(ctx);
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421820u)) return;
Resume_34421820:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421792u, 2, true);
// Advance R4 by the stride, decrement the count
ctx.R4 = ctx.R4 + ctx.R6;
ctx.R5 = ctx.R5 - 1u;
Resume_34421824:;
Scheduler.Cycles += CPUTiming.FetchCycles(34421824u, 2, true);
ctx.Z = ctx.R5 == 0u;
// The count is unsigned and is decremented only after a call, so the body runs exactly count times
// when entered normally.
if(!ctx.Z) {
Scheduler.Cycles += CPUTiming.JumpCycles(34421812u, true);
goto Resume_34421812;
}
Scheduler.Cycles += CPUTiming.FetchCycles(34421824u, 3, true);
// Add #0: R0 = R7 + 0
uint freeAddend = ctx.R7;
uint freeSum = freeAddend + 0u;
ctx.N = (int)freeSum < 0;
ctx.Z = freeSum == 0u;
ctx.C = freeSum < freeAddend;
ctx.V = (int)((freeAddend ^ freeSum) & (0u ^ freeSum)) < 0;
ctx.R0 = freeSum;
// Branch with link to 02026CE8
Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
ctx.R14 = 34421835u;
Recomp.PushActiveCall(34421834u);
Funcs.FUN_02026CE8(ctx);
Recomp.PopActiveCall();
if(Recomp.IsUnwinding && !Recomp.TryResumeAt(34421834u)) return;
Resume_34421834:;
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34421824u, 1, true);
// Restore R3, R4, R5, R6, R7 + LR from stack, return
uint r13 = ctx.R13;
ctx.R3 = Memory.Read32(r13);
ctx.R4 = Memory.Read32(r13 + 4u);
ctx.R5 = Memory.Read32(r13 + 8u);
ctx.R6 = Memory.Read32(r13 + 12u);
ctx.R7 = Memory.Read32(r13 + 16u);
uint r14 = Memory.Read32(r13 + 20u);
Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 6, false);
ctx.R13 = r13 + 24u;
Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0u);
if((r14 & ~1u) != entryReturn) {
switch(r14 & ~1u) {
// The loop's own labels are valid re-entry points, so a popped address that lands inside the loop
// resumes there.
case 34421812u: goto Resume_34421812;
case 34421820u: goto Resume_34421820;
case 34421824u: goto Resume_34421824;
}
if((r14 & ~1u) - 34421798u < 38u) throw Recomp.JumpError("FUN_020D3C24", 34421834u, r14);
var ret = ctx.R14;
Recomp.IndirectJump(ctx, r14);
Recomp.TailJump(ctx, ret, entryReturn);
}
// Bit 5 of CPSR is cleared and then set from bit 0 of the popped address.
ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1u) << 5), 0xFF);
}
}
}
}
